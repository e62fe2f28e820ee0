/*
 * Builds a dialog at run time with one label and numeric field per entry. All fields share one
 * range and one number of decimals and are laid out in a grid of cols columns. The caller reads
 * each field with value after ShowDialog returns; the OK and Cancel buttons set the result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ImageTuner
{
	//数値を入力するダイアログ
	public partial class NumberForm : Form
	{
		NumericUpDown[] nud;

		//項目をcols列に並べる
		public NumberForm(string title, string[] labels, decimal[] values,
			decimal min, decimal max, int places, int cols)
		{
			InitializeComponent();
			this.Text = title;
			this.nud = new NumericUpDown[labels.Length];
			for(int i = 0; i < labels.Length; i++){
				// Each cell is 160 by 27 pixels. With cols = 3, i = 4 lands at x = 172, y = 39.
				int x = 12 + i % cols * 160;
				int y = 12 + i / cols * 27;
				Label label = new Label();
				label.AutoSize = true;
				label.Location = new Point(x, y + 3);
				label.Text = labels[i];
				this.nud[i] = new NumericUpDown();
				this.nud[i].Location = new Point(x + 60, y);
				this.nud[i].Size = new Size(80, 19);
				this.nud[i].Minimum = min;
				this.nud[i].Maximum = max;
				this.nud[i].DecimalPlaces = places;
				// values needs at least as many entries as labels, each within min to max, or
				// NumericUpDown throws.
				this.nud[i].Value = values[i];
				this.Controls.Add(label);
				this.Controls.Add(this.nud[i]);
			}
			// The row count is rounded up: 10 entries in 3 columns make 4 rows, so bottom = 120.
			int bottom = 12 + (labels.Length + cols - 1) / cols * 27;
			this.buttonOK.Top = bottom;
			this.buttonCancel.Top = bottom;
			this.ClientSize = new Size(12 + cols * 160, bottom + 35);
		}

		public decimal value(int i)
		{
			return this.nud[i].Value;
		}
	}
}
