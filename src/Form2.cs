/*
 * Builds a fixed dialog showing the fusion rules as read-only text, centred over its owner, with
 * one OK button along the bottom.
 */
using System.Drawing;
using System.Windows.Forms;

namespace guigubahuangArtifacts
{
    /// <summary>
    /// 逆天：说明 Form1.PassIntegration 检查的道魂融合规则。看过之后才能勾选“检查融合规则”。
    /// </summary>
    public class Form2 : Form
    {
        public Form2()
        {
            Text = "逆天 道魂融合规则";
            ClientSize = new Size(460, 200);
            StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 30 };
            // Enter and Escape both press the same button, so the dialog always closes with OK.
            AcceptButton = CancelButton = ok;
            Controls.Add(new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                Dock = DockStyle.Fill,
                Text = "九个道魂分为三组，每组三个（神农百炼的三行下拉框）。\r\n"
                    + "1. 同一组内非“无”的道魂不能重复。\r\n"
                    + "2. 一组的第一个为“无”时，该组其余两个也必须为“无”。\r\n"
                    + "3. 每组的第一个道魂必须同时出现在另外两组之中。\r\n"
                    + "勾选“检查融合规则”后，不符合规则的道魂无法修改保存。"
            });
            // Added after the fill text box, the button docks first and keeps the bottom strip.
            Controls.Add(ok);
        }
    }
}
