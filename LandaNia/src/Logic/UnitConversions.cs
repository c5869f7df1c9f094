using System.Drawing;

namespace LandaNia.Logic
{
	/// <summary>
	/// This class can be used to convert from one unit into another.
	/// </summary>
	public class UnitConversions
	{
		/// <summary>
		/// Converts points into print units (hundredths of an inch)
		/// </summary>
		/// <param name="points">unit in points</param>
		public static double FromPointToPrintUnit(double points)
		{
			// There are 72 points per inch, so 36 pt is 0.5 in, which is 50 print units.
			return FromPointToInch(points) * 100;
		}

		/// <summary>
		/// Converts print units (hundredths of an inch) into points
		/// </summary>
		/// <param name="printUnit">printunit</param>
		public static double FromPrintUnitToPoint(double printUnit)
		{
			return FromInchToPoint(printUnit / 100);
		}

		public static double FromPointToInch(double points)
		{
			return points / 72;
		}

		public static double FromInchToPoint(double points)
		{
			return points * 72;
		}

		public static double FromCmToInch(double cm)
		{
			return cm / 2.54;
		}

		public static double FromInchToCm(double inches)
		{
			return inches * 2.54;
		}

		public static double FromCmToPoint(double cm)
		{
			// Multiplying first gives the same result: 2.54 cm times 72 is 182.88, and 182.88
			// divided by 2.54 is 72 pt.
			return FromCmToInch(FromInchToPoint(cm));			
		}

		public static double FromPointToCm(double points)
		{
			return FromInchToCm(FromPointToInch(points));
		}

		public static double FromPointToPixel(double points, Graphics g)
		{
			// Only the horizontal DPI is used. At 96 DPI, 12 pt is 16 pixels.
			return FromPointToInch(points) * g.DpiX;
		}

		public static double FromPixelToPoint(double pixels, Graphics g)
		{
			return FromInchToPoint(pixels / g.DpiX);
		}
	}
}
