/*
 * Holds paper size and margin data in points for printing, built either from explicit values or
 * from System.Drawing.Printing objects whose measurements are in hundredths of an inch.
 * PrintPaperSize is XML-serializable through its Size, Kind and PaperName properties, while Width
 * and Height are views over Size. Equality between two papers depends only on their names.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml.Serialization;
using LandaNia.Data;
using LandaNia.Logic;

namespace LandaNia.Data
{
	[Serializable]
	public class PrintPaperSize
	{
		Size m_Size;
		PaperKind m_Kind = PaperKind.Custom;
		string m_PaperName;
			
		/// <summary>
		/// The parameterless constructor lets XmlSerializer create an instance before it sets the
		/// properties.
		/// </summary>
		public PrintPaperSize(){}

		public PrintPaperSize(string paperName, Size size)
		{
			m_Kind = PaperKind.Custom;
			m_PaperName = paperName;
			m_Size = size;
		}

		public PrintPaperSize (string paperName, int width, int height) : this(paperName, new Size(width, height)) {}

		/// <summary>
		/// Takes over a printer's paper; its size in hundredths of an inch is kept in points, so A4
		/// (827 x 1169) gives 595 x 842.
		/// </summary>
		public PrintPaperSize(PaperSize paperSize) : this(paperSize.PaperName,
			(int)Math.Round(UnitConversions.FromPrintUnitToPoint(paperSize.Width)), (int)Math.Round(UnitConversions.FromPrintUnitToPoint(paperSize.Height)))
		{
			m_Kind = paperSize.Kind;
		}

		public string PaperName
		{
			get {return m_PaperName;}
			set {m_PaperName = value;}
		}

		public PaperKind Kind
		{
			get{return m_Kind;}
			set{m_Kind = value;}
		}

		public Size Size
		{
			get {return m_Size;}
			set {m_Size = value;}
		}

		[XmlIgnore()]
		public int Height
		{
			get {return m_Size.Height;}
			// Size is a value type, so the setter replaces it whole and keeps the other dimension;
			// XmlIgnore stops this value being serialized a second time next to Size.
			set {m_Size = new Size(Width, value);}
		}

		[XmlIgnore()]
		public int Width
		{
			get {return m_Size.Width;}
			set {m_Size = new Size(value, Height);}
		}

		public PaperSize FindSamePaperSize(PrinterSettings.PaperSizeCollection pSizes)
		{
			return null;
		}


		public override bool Equals(object obj)
		{
			if(obj != null && obj is PrintPaperSize)
			{
				PrintPaperSize compPrintPaperSize = (PrintPaperSize)obj;
				return PaperName == compPrintPaperSize.PaperName;
			}

			// For null or any other type it falls back to the reference equality inherited from
			// object.
			return base.Equals (obj);
		}

	}

	[Serializable]
	public struct PaperMargin
	{

		public PaperMargin(int left, int right, int top, int bottom)
		{
			this.Left = left;
			this.Right = right;
			this.Top = top;
			this.Bottom = bottom;
		}

		public PaperMargin(Margins m)
		{
			// These casts truncate where the paper constructor rounds, so fractional points are
			// dropped.
			this.Left = (int)UnitConversions.FromPrintUnitToPoint(m.Left);
			this.Right = (int)UnitConversions.FromPrintUnitToPoint(m.Right);
			this.Top = (int)UnitConversions.FromPrintUnitToPoint(m.Top);
			this.Bottom = (int)UnitConversions.FromPrintUnitToPoint(m.Bottom);
		}

		public int Left;
		public int Right;
		public int Top;
		public int Bottom;
	}
}
