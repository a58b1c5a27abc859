namespace VisualXpress
{
	/// <summary>
	/// Paths of the last baseline and processed images written from the imaging view.
	/// </summary>
	public struct REGISTRY_SETTINGS
	{
		public string pStrLastBaselineImage;
		public string pStrLastProcessImage;
	}

	/// <summary>
	/// One capture profile of the imaging view.
	/// </summary>
	public struct CAPTURE_SETTINGS
	{
	}

	/// <summary>
	/// Image settings written to and read from an INI file, one key per field.
	/// </summary>
	public struct SAVE_LOAD_SETTINGS
	{
		public int nImgLeft;
		public int nImgTop;
		public int nImgRight;
		public int nImgBottom;
		public int bUseCaptureLEDs;
		public int bHistogram;
		public int bFlipImage;
		public double dGamma;
		public int nUltraText;
		public int nEdgeSharpen;
		public short nExposure;
		public short nGain;
		public int nQuality;
	}

	/// <summary>
	/// Edges of a rectangle in the configuration page, in pixels.
	/// </summary>
	public class FormRect
	{
		public int m_nLeft;
		public int m_nTop;
		public int m_nRight;
		public int m_nBottom;
	}
}
