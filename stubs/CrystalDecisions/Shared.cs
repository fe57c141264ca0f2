// Sustituto de CrystalDecisions.Shared (Crystal Reports no se consigue): solo los miembros que llama el proyecto.
namespace CrystalDecisions.Shared
{
	public enum ExportFormatType
	{
		PortableDocFormat
	}

	public class PageMargins
	{
		public int leftMargin;
		public int topMargin;
		public int rightMargin;
		public int bottomMargin;

		public PageMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
		{
			this.leftMargin = leftMargin;
			this.topMargin = topMargin;
			this.rightMargin = rightMargin;
			this.bottomMargin = bottomMargin;
		}
	}

	public class PrintLayoutSettings
	{
		public enum PrintScaling
		{
			DoNotScale,
			Scale,
			ShrinkToMargin
		}

		public PrintScaling Scaling { get; set; }
	}
}
