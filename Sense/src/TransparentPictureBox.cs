/*
 * A PictureBox subclass that only creates an empty component container and disposes it; it adds no
 * drawing or transparency behavior of its own.
 */
using System.Windows.Forms;

namespace Sense
{
    public class TransparentPictureBox : PictureBox, System.ComponentModel.ISupportInitialize
    {
        private System.ComponentModel.IContainer components = null;

        public TransparentPictureBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
    }
}
