/*
 * Basic dispose pattern: public Dispose calls the virtual Dispose(true), which acts only once
 * because of a flag; subclasses override it to release their own resources.
 */
using System;

namespace BasicFile
{
    public class Disposable : IDisposable
    {
        private bool disposed = false;

        // 这里的虚函数提供给子类作具体的资源的清理工作
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // The flag is set first, so any later call does nothing.
                this.disposed = true;
                if (disposing)
                {
                    GC.SuppressFinalize(this);
                }
            }
        }

        //这个方法最终提供给程序作释放资源使用
        public void Dispose()
        {

            Dispose(true);
        }
    }

}
