using System;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.ComponentModel;
using System.Configuration.Install;

namespace Unstall
{
    [RunInstaller( true )]//必须有这个RunInstaller为true的属性才可以运行下面的方式
    public class Unstall : Installer
    {
        private IContainer components = null;

        public Unstall()
        {
            InitializeComponent();

            //这条方法是设定卸载完成之后回调Unstall_AfterUninstall这方法
            AfterUninstall += new InstallEventHandler( this.Unstall_AfterUninstall ); 
             
        }         
        /// <summary>
        /// 卸载完成之后的回调方法，用来删除残留的目录和文件
        /// </summary>
        public void Unstall_AfterUninstall( object o, InstallEventArgs e )
        {
            // One try covers every step, so the first failure skips all later deletions, and
            // errors are swallowed so they never fail the uninstall.
            try
            {
                //获取执行文件的路径
                Assembly assembly = Assembly.GetExecutingAssembly();

                // The running assembly's own location gives the install directory that holds the
                // leftovers.
                FileInfo fileInfo = new FileInfo( assembly.Location );

                string str1 = fileInfo.DirectoryName;

                if ( Directory.Exists( str1 + "\\Oem" ) ) 
                {
                    // The true flag deletes the folder's files and subfolders as well.
                    Directory.Delete( str1 + "\\Oem", true );
                }
                string str2 =Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData );
                str2 += "\\历史数据管理软件";
                if ( Directory.Exists( str2 ) ) 
                {
                    // This folder is under the current user's local application data.
                    Directory.Delete( str2, true );
                }
                if ( File.Exists( str1 + "\\msiexec.exe" ) ) 
                {
                    File.Delete( str1 + "\\msiexec.exe" );
                }
            }catch ( Exception ) 
            { 
                
            }
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
