/*
 * Hosts the designer-built controls of this panel (two drop-down lists, two up-down pickers,
 * read-only count boxes and labels) and adds one behaviour: while the control is hidden, each of
 * its four KeyDown handlers marks the key as handled, so a hidden panel that still receives focus
 * does not react to keystrokes.
 */
using System.Windows.Forms;

namespace lorsarix
{
    public partial class uc_easy2 : UserControl
    {
        public uc_easy2()
        {
            // Builds the child controls and wires the four KeyDown handlers below; the public
            // control fields stay null until this runs.
            InitializeComponent();
        }

        // V2.0.1 : 大容量扇より上に、comboBox を配置しているので カーソルを上から降りる時に
        //                大容量扇に フォーカスが行ってしまう コードを追加
        private void comboBox_uc_easy2_KeyDown(object sender, KeyEventArgs e)
        {

            // UserControl が非表示状態なので、キー入力を無効化する
            if (this.Visible == false)
            {
                e.Handled = true;
            }
        }

        private void comboBox_SectorFormat_KeyDown(object sender, KeyEventArgs e)
        {
            // UserControl が非表示状態なので、キー入力を無効化する
            if (this.Visible == false)
            {
                e.Handled = true;
            }
        }

        private void domainUpDown_uc_easy2_pd_KeyDown(object sender, KeyEventArgs e)
        {
            // UserControl が非表示状態なので、キー入力を無効化する
            if (this.Visible == false)
            {
                e.Handled = true;
            }
        }

        private void domainUpDown_uc_easy2_ld_KeyDown(object sender, KeyEventArgs e)
        {
            // UserControl が非表示状態なので、キー入力を無効化する
            if (this.Visible == false)
            {
                e.Handled = true;
            }
        }
    }
}
