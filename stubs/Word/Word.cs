// Stand-in for Microsoft Word, which loads the add-in and shows its task pane and can't be had here:
// a window with a new CustomPane docked at its right.
namespace WordAddIn1.Stub
{
    using System;
    using System.Windows.Forms;

    static class Word
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var window = new Form { Text = "Word", Width = 900, Height = 600 };
            window.Controls.Add(new CustomPane { Dock = DockStyle.Right, Width = 320 });
            Application.Run(window);
        }
    }
}
