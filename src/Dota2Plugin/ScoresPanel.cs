/*
 * The in-game scoreboard overlay: ten rows of five labels on the scorenew picture, rows 0 to 4 for
 * one team and 5 to 9 for the other. Each label is named by its column's prefix followed by its
 * row, the names UpdateScoreboard looks up.
 */
using System.Drawing;
using System.Windows.Forms;
using App.Interop;

namespace Dota2Plugin
{
    public class ScoresPanel : Form
    {
        public ScoresPanel()
        {
            string[] prefixes = new string[]
            {
                ResourceLoader.DecodeResourceString(32474),
                ResourceLoader.DecodeResourceString(32490),
                ResourceLoader.DecodeResourceString(32502),
                ResourceLoader.DecodeResourceString(32520),
                ResourceLoader.DecodeResourceString(32536)
            };
            int[] widths = new int[] { 160, 120, 60, 60, 60 };
            SuspendLayout();
            for (int row = 0; row < 10; row++)
            {
                int x = 10;
                for (int column = 0; column < prefixes.Length; column++)
                {
                    Label label = new Label();
                    label.Name = prefixes[column] + row;
                    label.BackColor = Color.Transparent;
                    label.ForeColor = Color.White;
                    // The second half starts a little lower, leaving a gap between the teams.
                    label.Location = new Point(x, 10 + 24 * row + (row >= 5 ? 12 : 0));
                    label.Size = new Size(widths[column], 20);
                    Controls.Add(label);
                    x += widths[column];
                }
            }
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Black;
            BackgroundImage = Properties.Resources.scorenew;
            ClientSize = new Size(490, 270);
            FormBorderStyle = FormBorderStyle.None;
            Name = "ScoresPanel";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}
