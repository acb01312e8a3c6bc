/*
 * Defines named image effects and a callback type that returns an int from a colour and four
 * integers.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Valtevel.Tools
{
	public enum ImageEffect
	{
		NoEffect,
		Sepia,
		Transparency,
		BlackAndWhite,
		None = NoEffect,
		SelectiveSepia,
		SimpleBlackAndWhite,
		SetAlpha,
		Polaroid
	}
	public delegate int GetAlphaDelegate(Color c, int x, int y, int mx, int my);
}
