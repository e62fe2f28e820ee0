/*
 * Small always-on-top window whose bar runs from zero to the given maximum.
 */
using System.Windows.Forms;

namespace ImageTuner
{
	//処理の進み具合を表示する
	public partial class Progress : Form
	{
		public Progress(int max)
		{
			InitializeComponent();
			this.progressBar1.Maximum = max;
		}

		//UIスレッドで処理中なのですぐに再描画する
		public void set(int value)
		{
			// value must be within 0 to Maximum.
			this.progressBar1.Value = value;
			this.progressBar1.Refresh();
		}
	}
}
