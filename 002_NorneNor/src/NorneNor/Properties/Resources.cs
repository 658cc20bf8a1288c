using System.Drawing;

namespace NorneNor.Properties
{
	/// <summary>
	/// The images of ReportForm, drawn from the framework's system icons.
	/// </summary>
	internal class Resources
	{
		internal static Image Information { get { return SystemIcons.Information.ToBitmap(); } }
		internal static Image Warning { get { return SystemIcons.Warning.ToBitmap(); } }
		internal static Image Stop { get { return SystemIcons.Error.ToBitmap(); } }
		internal static Image Question { get { return SystemIcons.Question.ToBitmap(); } }

		/// <summary>The help button's image: the question icon at the button's 16 pixel size.</summary>
		internal static Image HelpIcon { get { return new Bitmap(SystemIcons.Question.ToBitmap(), 16, 16); } }
	}
}
