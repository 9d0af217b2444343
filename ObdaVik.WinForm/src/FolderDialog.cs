using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace ObdaVik.WinForm
{
    /// <summary>
    /// 文件文件夹对话框，比系统自带的更人性化。使用方法见工具类中。
    /// </summary>
    public class FolderDialog : System.Windows.Forms.Design.FolderNameEditor
    {
        /// <summary>
        /// One browser instance is shared by every DisplayDialog call, so Path reflects the most
        /// recent selection. It is the Forms folder dialog, since Mono's FolderNameEditor.FolderBrowser
        /// throws NotImplementedException from ShowDialog.
        /// </summary>
        FolderBrowserDialog fDialog = new FolderBrowserDialog();
        public FolderDialog()
        {
            
        }
        /// <summary>
        /// 显示文件夹对话框。
        /// </summary>
        /// <returns></returns>
        public DialogResult DisplayDialog()
        {
            return DisplayDialog("请选择一个保存位置");
        }
        /// <summary>
        /// 显示文件夹对话框， 可传入提示文本
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        public DialogResult DisplayDialog(string description)
        {
            fDialog.Description = description;
            return fDialog.ShowDialog();
        }

        /// <summary>
        /// 获取文件夹路径。
        /// </summary>
        public string Path
        {
            get
            {
                return fDialog.SelectedPath;     
            }
        }

        /// <summary>
        /// The browser is released only by the finalizer, so its release time is left to the
        /// garbage collector.
        /// </summary>
        ~FolderDialog()
        {
            fDialog.Dispose();
        }
    }
}
