using System;
using System.Windows.Forms;

namespace ImageViewer
{
    /// <summary>
    /// Shows the images named on the command line in a D2DWinFormImageControl.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new ImageViewerForm(args));
        }
    }
}
