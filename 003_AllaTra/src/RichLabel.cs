namespace AllaTra
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// A label whose text carries style tags from GetStyleTag: 0 for separators and line headers
	/// (grey), 1 for entry text, 2 for a heading (bold). A style lasts until the next tag.
	/// </summary>
	public class RichLabel : Label
	{
		/// <summary>
		/// A private-use character and the style's digit, so that no example text (with its
		/// '&lt;tag&gt;', '@', '\' or '%') can look like a tag.
		/// </summary>
		public static string GetStyleTag(int n)
		{
			return "\uE000" + n;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			StringFormat format = new StringFormat(StringFormat.GenericTypographic);
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			using (Font bold = new Font(this.Font, FontStyle.Bold))
			{
				int style = 1;
				float y = this.Padding.Top;
				foreach (string line in this.Text.Split('\n'))
				{
					float x = this.Padding.Left;
					string[] runs = line.TrimEnd('\r').Split('\uE000');
					for (int i = 0; i < runs.Length; i++)
					{
						string run = runs[i];
						if (i > 0)
						{
							style = run[0] - '0';
							run = run.Substring(1);
						}
						Font font = (style == 2) ? bold : this.Font;
						using (Brush brush = new SolidBrush((style == 0) ? Color.Gray : this.ForeColor))
						{
							e.Graphics.DrawString(run, font, brush, x, y, format);
						}
						x += e.Graphics.MeasureString(run, font, PointF.Empty, format).Width;
					}
					y += this.Font.Height;
				}
			}
		}
	}
}
