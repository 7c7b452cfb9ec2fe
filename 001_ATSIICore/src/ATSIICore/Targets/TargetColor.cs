/*
 * TargetColor models one patch of a printed color bar. A SOLID or PAPER patch holds its own
 * spectral ColorData. A TINT, OVERPRINT, GRAYSOLID or GRAYTINT patch holds up to three child SOLID
 * TargetColor objects, plus tint percentages for the tint kinds. The static builders create the
 * parent through the private constructor, attach freshly built solid children with SetTargetColor
 * and SetTint, and then set density responses. A response is either taken from the caller or
 * derived by combining the patch with a default paper through ColorCombiner and classifying the
 * result. Property getters check the patch type before exposing a slot, standard type is derived
 * from the children for multi-ink kinds, and a nested NUnit fixture drives these rules through
 * private members.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using Util;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using AlraLio.ColorLibIII;
using AlraLio.Utility;
using ATSIICore.Standards.G7;

namespace ATSIICore.Targets
{
	/// <summary>
	/// Represents a target color or a combination of target colors.
	/// </summary>
	[Serializable]
	public class TargetColor : IComparable, IColorContainer
	{
		#region Fields

		/// <summary>
		/// First child solid. The TINT, OVERPRINT, GRAYSOLID and GRAYTINT builders fill it through
		/// SetTargetColor; SOLID and PAPER leave it null. For composites it also supplies the
		/// illuminant/observer, density status and calibration space that GetIllumObs and its
		/// siblings return.
		/// </summary>
		private TargetColor m_color1;
		/// <summary>
		/// Second child solid, filled only by the OVERPRINT, GRAYSOLID and GRAYTINT builders. The
		/// Color2 getter refuses access for other types even when this field is set.
		/// </summary>
		private TargetColor m_color2;
		/// <summary>
		/// Third child solid, filled only by the GRAYSOLID and GRAYTINT builders. It is exposed
		/// through Color3 for those two types alone.
		/// </summary>
		private TargetColor m_color3;
		/// <summary>
		/// Spectral data of a SOLID or PAPER patch; composites keep null here. SetColorData and the
		/// ColorData setter store the caller's instance by reference, and the tests check this with
		/// AreSame.
		/// </summary>
		private ColorData m_colorData;
		/// <summary>
		/// Patch type fixed by the private constructor after IsValidColorType accepts it. There is
		/// no public setter, so it decides slot access, derived standard type and the attribute
		/// list for the object's whole life.
		/// </summary>
		private ColorBar.EPatchType m_colorType;
		/// <summary>
		/// Density response, either supplied by a builder's caller or computed by
		/// ColorLibIIIEx.DetermineDensityResponse from a combined color. The property setter
		/// applies no validation.
		/// </summary>
		private EDensityResponse m_eDensityResponse;
		/// <summary>
		/// Tint percentage for the first ink, in 0..100 once SetTint has run. The private
		/// constructor sets -1, so -1 means never assigned. TintPercent1 exposes it only for TINT
		/// and GRAYTINT.
		/// </summary>
		private int m_iPercent1;
		/// <summary>
		/// Tint percentage for the second ink. The GRAYTINT builder sets it; every other type keeps
		/// -1 from the constructor.
		/// </summary>
		private int m_iPercent2;
		/// <summary>
		/// Tint percentage for the third ink. It follows the same rules as m_iPercent2 and is read
		/// through TintPercent3 on GRAYTINT only.
		/// </summary>
		private int m_iPercent3;
		/// <summary>
		/// This object's own standard type. The StandardType getter returns it only for patch kinds
		/// that are not multi-ink; GRAYSOLID, GRAYTINT and OVERPRINT ignore it and derive a value
		/// from their children.
		/// </summary>
		private EStandardType m_standard;
		/// <summary>
		/// Group name. It is never null after construction, because the ColorGroupName setter
		/// throws on null and the private constructor goes through that setter.
		/// </summary>
		private string m_strColorGroupName;
		/// <summary>
		/// Patch name, kept non-null by the ColorName setter. For composites the builders produce
		/// it with TargetColorNamer from the child names and, for tint kinds, the percentages.
		/// </summary>
		private string m_strColorName;

		#endregion

		#region Target Color Builders

		/// <summary>
		/// Builds the reference paper for a given illuminant/observer and density status. Each call
		/// returns a new object, so callers never share or mutate a common instance.
		/// </summary>
		public static TargetColor CreateDefaultPaper(EIllumObs eIllumObs, EDensityStatus eDensityStatus)
		{
			// The fixed name and group, together with the constant data from ATSIIConstants, make
			// two default papers with the same settings Equal by field comparison.
			TargetColor paper = CreatePaperWithoutDensityResponse("Paper", "DefaultPaperLibrary", ATSIIConstants.GetDefaultPaperColorData(eIllumObs, eDensityStatus));
			// The paper is passed as its own paper argument, so its response is derived without
			// calling SetDeterminedDensityResponse. That method calls CreateDefaultPaper, which
			// would come back here and recurse without end.
			paper.DensityResponse = ColorLibIIIEx.DetermineDensityResponse(paper.GetCombinedColor(paper));
			return paper;
		}

		/// <summary>
		/// Create a solid target color
		/// </summary>
		private static TargetColor CreateSolidWithoutDensityResponse(string strColorName, string strColorGroupName, ColorData colorData)
		{
			// The private constructor rejects invalid types and null names before any data is
			// attached, so a failing call creates nothing.
			TargetColor tc = new TargetColor(strColorName, strColorGroupName, ColorBar.EPatchType.SOLID);
			// SetColorData rejects null, so every solid built by these builders carries data. The
			// other builders depend on this because GetIllumObs reads it.
			tc.SetColorData(colorData);

			return tc;
		}

		/// <summary>
		/// Create a solid target color
		/// </summary>
		public static TargetColor CreateSolid(string strColorName, string strColorGroupName, ColorData colorData)
		{
			// The data is attached before the response is derived, because
			// SetDeterminedDensityResponse reads illuminant, status and calibration space from
			// ColorData.
			TargetColor tc = CreateSolidWithoutDensityResponse(strColorName, strColorGroupName, colorData);
			// Derives the response by combining the solid with a default paper that has the same
			// illuminant and density status. For example, the test data named yellow is expected
			// to come out as YELLOW_RESPONSE.
			tc.SetDeterminedDensityResponse();

			return tc;
		}

		/// <summary>
		/// Create a solid target color
		/// </summary>
		public static TargetColor CreateSolid(string strColorName, string strColorGroupName,
			ColorData colorData, EDensityResponse eDensityResponse)
		{
			// Shorthand that leaves the standard type at NONE. It forwards to the full overload,
			// so no density response is computed.
			return CreateSolid(strColorName, strColorGroupName, colorData, eDensityResponse, EStandardType.NONE);
		}

		/// <summary>
		/// Create a solid target color
		/// </summary>
		public static TargetColor CreateSolid(string strColorName, string strColorGroupName,
			ColorData colorData, EDensityResponse eDensityResponse, EStandardType eStandardType)
		{
			// The caller's response is stored as given, even INVALID_RESPONSE, and ColorCombiner
			// is never run. This makes the overload cheaper than the derived one.
			TargetColor tc = CreateSolidWithoutDensityResponse(strColorName, strColorGroupName, colorData);
			tc.DensityResponse = eDensityResponse;
			// Stored in m_standard, which StandardType returns unchanged because SOLID is a
			// single-ink type.
			tc.StandardType = eStandardType;

			return tc;
		}

		/// <summary>
		/// Create a paper target color
		/// </summary>
		private static TargetColor CreatePaperWithoutDensityResponse(string strColorName, string strColorGroupName, ColorData colorData)
		{
			// Same steps as the solid path, but the PAPER type changes the attribute list and
			// leaves the child slots inaccessible.
			TargetColor tc = new TargetColor(strColorName, strColorGroupName, ColorBar.EPatchType.PAPER);
			// Null data throws ArgumentNullException here, before any response is assigned.
			tc.SetColorData(colorData);
			
			return tc;
		}

		/// <summary>
		/// Create a paper target color
		/// </summary>
		public static TargetColor CreatePaper(string strColorName, string strColorGroupName, ColorData colorData)
		{
			// Unlike CreateSolid, this overload derives nothing. A paper built without an explicit
			// response is marked INVALID_RESPONSE, and testCreatePaperNoDensityResponse relies on
			// that.
			TargetColor tc = CreatePaperWithoutDensityResponse(strColorName, strColorGroupName, colorData);
			tc.DensityResponse = EDensityResponse.INVALID_RESPONSE;

			return tc;
		}

		/// <summary>
		/// Create a paper target color
		/// </summary>	
		public static TargetColor CreatePaper(string strColorName, string strColorGroupName,
			ColorData colorData, EDensityResponse eDensityResponse)
		{
			// Forwards with EStandardType.NONE, keeping the caller's response as given.
			return CreatePaper(strColorName, strColorGroupName, colorData, eDensityResponse, EStandardType.NONE);
		}

		/// <summary>
		/// Create a paper target color
		/// </summary>	
		public static TargetColor CreatePaper(string strColorName, string strColorGroupName,
			ColorData colorData, EDensityResponse eDensityResponse, EStandardType eStandardType)
		{
			// Shares CreatePaperWithoutDensityResponse with the other paper builders, so the
			// null-data check and type validation happen the same way.
			TargetColor tc = CreatePaperWithoutDensityResponse(strColorName, strColorGroupName, colorData);
			tc.DensityResponse = eDensityResponse;
			tc.StandardType = eStandardType;

			return tc;
		}

		/// <summary>
		/// Create a tint target color
		/// </summary>
        private static TargetColor CreateTintWithoutDensityResponse(string strColorName1, string strColorGroupName1,
			ColorData colorData1, int iTintPercentage1)
		{
			// The tint's name comes from TargetColorNamer combining the solid's name with the
			// percentage, while the group is copied from the solid. A test at 50 percent compares
			// against CreateCombinedColorName with {"Fresh"} and {50}, not a literal string.
			TargetColor tc = new TargetColor(TargetColorNamer.CreateCombinedColorName(new []{strColorName1}, new []{iTintPercentage1}), strColorGroupName1, ColorBar.EPatchType.TINT);

			// SetTint throws ArgumentException for values outside 0..100. Because it runs before
			// the child is built, a bad percentage fails before the ColorData is checked.
			tc.SetTint(iTintPercentage1,1);

			// The child solid takes the caller's name and group. Its density response stays at the
			// enum default until the public builder sets it.
			TargetColor tcc1 = new TargetColor(strColorName1, strColorGroupName1, ColorBar.EPatchType.SOLID);
			// The ColorData is held only by this child, and the tint itself stores none. The
			// ColorData property of the tint would throw InvalidColorTypeException.
			tcc1.SetColorData(colorData1);

			// Slot 1 is the only slot a TINT exposes, and composite settings such as density
			// status are read from it.
			tc.SetTargetColor(tcc1, 1);

			return tc;
		}//tint

		/// <summary>
		/// Create a tint target color
		/// </summary>
		public static TargetColor CreateTint(string strColorName1, string strColorGroupName1,
			ColorData colorData1, int iTintPercentage1)
		{
			// Both objects start without a meaningful response. The next two calls fill them from
			// different combined colors.
			TargetColor tc = CreateTintWithoutDensityResponse(strColorName1, strColorGroupName1, colorData1, iTintPercentage1);
			// The tint's own response is classified from the combined color of the whole tint
			// patch over the default paper.
			tc.SetDeterminedDensityResponse();
			// The child's response comes from the solid alone, so the tint and its child can be
			// classified differently.
			tc.Color1.SetDeterminedDensityResponse();

			return tc;
		}

		/// <summary>
		/// Create a tint target color
		/// </summary>
		public static TargetColor CreateTint(string strColorName1, string strColorGroupName1,
			ColorData colorData1, int iTintPercentage1, EDensityResponse eDensityResponse1)
		{
			// Variant where the caller supplies one response used for both the tint and its solid.
			TargetColor tc = CreateTintWithoutDensityResponse(strColorName1, strColorGroupName1, colorData1, iTintPercentage1);
			tc.DensityResponse = eDensityResponse1;
			// The child receives the same value as the parent, as testCreateTint checks for
			// CYAN_RESPONSE on both.
			tc.Color1.DensityResponse = eDensityResponse1;

			return tc;
		}

		/// <summary>
		/// Create a tint target color
		/// </summary>
		public static TargetColor CreateTint(string strColorName1, string strColorGroupName1,
			ColorData colorData1, int iTintPercentage1, EDensityResponse eDensityResponse1, EStandardType standardType)
		{
			// Same as the previous overload, with a standard type added.
			TargetColor tc = CreateTintWithoutDensityResponse(strColorName1, strColorGroupName1, colorData1, iTintPercentage1);
			tc.DensityResponse = eDensityResponse1;
			tc.Color1.DensityResponse = eDensityResponse1;
			// The standard type is set on the tint only. TINT is not counted as multi-ink, so
			// StandardType returns this value, while the child solid keeps NONE.
			tc.StandardType = standardType;

			return tc;
		}

		/// <summary>
		/// Create an overprint target color
		/// </summary>
		private static TargetColor CreateOverprintWithoutDensityResponse(string strColorGroupName,
			string strColorName1, string strColorGroupName1, ColorData colorData1,
			string strColorName2, string strColorGroupName2, ColorData colorData2)
		{
			// The overprint name combines the two solid names without percentages. The overprint's
			// group is a separate argument and need not match either child's group.
			TargetColor tc = new TargetColor(TargetColorNamer.CreateCombinedColorName(new []{strColorName1, strColorName2}), strColorGroupName, ColorBar.EPatchType.OVERPRINT);
			
			// Each child is a fresh SOLID with the caller's data. ColorData null for either one
			// throws before the overprint is returned.
			TargetColor tc1 = new TargetColor(strColorName1, strColorGroupName1, ColorBar.EPatchType.SOLID);
			tc1.SetColorData(colorData1);

			TargetColor tc2 = new TargetColor(strColorName2, strColorGroupName2, ColorBar.EPatchType.SOLID);
			tc2.SetColorData(colorData2);

			// Slot order follows argument order, so Color1 is always the first named ink.
			// Illuminant and density status for the overprint come from it.
			tc.SetTargetColor(tc1, 1);
			tc.SetTargetColor(tc2, 2);

			return tc;
		}

		/// <summary>
		/// Create an overprint target color
		/// </summary>
		public static TargetColor CreateOverprint(string strColorGroupName,
			string strColorName1, string strColorGroupName1, ColorData colorData1,
			string strColorName2, string strColorGroupName2, ColorData colorData2)
		{
			// All three responses are derived, each with its own combine-and-classify pass against
			// a fresh default paper.
			TargetColor tc = CreateOverprintWithoutDensityResponse(strColorGroupName, strColorName1, strColorGroupName1, colorData1, strColorName2, strColorGroupName2, colorData2);
			// The overprint's response comes from the two inks combined, not from either ink
			// alone. With magenta first and cyan second, the test expects MAGENTA_RESPONSE.
			tc.SetDeterminedDensityResponse();
			tc.Color1.SetDeterminedDensityResponse();
			// Each child is classified independently; the test expects MAGENTA for the first and
			// CYAN for the second.
			tc.Color2.SetDeterminedDensityResponse();

			return tc;
		}

		/// <summary>
		/// Overload where the caller supplies all three responses. They are stored as given, with
		/// no ColorCombiner work.
		/// </summary>
		public static TargetColor CreateOverprint(string strColorGroupName, EDensityResponse eDensityResponse, 
			string strColorName1, string strColorGroupName1, ColorData colorData1, EDensityResponse eDensityResponse1,
			string strColorName2, string strColorGroupName2, ColorData colorData2, EDensityResponse eDensityResponse2)
		{
			TargetColor tc = CreateOverprintWithoutDensityResponse(strColorGroupName, strColorName1, strColorGroupName1, colorData1, strColorName2, strColorGroupName2, colorData2);
			tc.DensityResponse = eDensityResponse;
			// A child may be given INVALID_RESPONSE, and the tests store and read it back that
			// way.
			tc.Color1.DensityResponse = eDensityResponse1;
			tc.Color2.DensityResponse = eDensityResponse2;

			return tc;
		}

		/// <summary>
		/// Create a 3 color overprint target color
		/// </summary>
		private static TargetColor Create3ColorOverprintWithoutDensityResponse(string strColorGroupName,
			string strColorName1, string strColorGroupName1, ColorData colorData1,
			string strColorName2, string strColorGroupName2, ColorData colorData2,
			string strColorName3, string strColorGroupName3, ColorData colorData3)
		{
			// Three overlapping solids with no percentages give the GRAYSOLID type, which exposes
			// all three slots but none of the tint percentages.
			TargetColor tc = new TargetColor(TargetColorNamer.CreateCombinedColorName(new[] { strColorName1, strColorName2, strColorName3 }), strColorGroupName, ColorBar.EPatchType.GRAYSOLID);

			TargetColor tc1 = new TargetColor(strColorName1, strColorGroupName1, ColorBar.EPatchType.SOLID);
			tc1.SetColorData(colorData1);

			TargetColor tc2 = new TargetColor(strColorName2, strColorGroupName2, ColorBar.EPatchType.SOLID);
			tc2.SetColorData(colorData2);

			TargetColor tc3 = new TargetColor(strColorName3, strColorGroupName3, ColorBar.EPatchType.SOLID);
			tc3.SetColorData(colorData3);

			// Slots 1..3 take the three solids in argument order. SetTargetColor rejects other
			// slot numbers.
			tc.SetTargetColor(tc1, 1);
			tc.SetTargetColor(tc2, 2);
			tc.SetTargetColor(tc3, 3);

			return tc;
		}

		/// <summary>
		/// Create a 3 color overprint target color
		/// </summary>
		public static TargetColor Create3ColorOverprint(string strColorGroupName,
				string strColorName1, string strColorGroupName1, ColorData colorData1,
				string strColorName2, string strColorGroupName2, ColorData colorData2,
				string strColorName3, string strColorGroupName3, ColorData colorData3)
		{
			TargetColor tc = Create3ColorOverprintWithoutDensityResponse(strColorGroupName, strColorName1, strColorGroupName1, colorData1,
				strColorName2, strColorGroupName2, colorData2, strColorName3, strColorGroupName3, colorData3);
			// The combined three-ink patch is classified first. For yellow, magenta and cyan in
			// that order, the test expects YELLOW_RESPONSE.
			tc.SetDeterminedDensityResponse();
			tc.Color1.SetDeterminedDensityResponse();
			tc.Color2.SetDeterminedDensityResponse();
			// Each of the three children gets its own determined response.
			tc.Color3.SetDeterminedDensityResponse();

			return tc;
		}

		/// <summary>
		/// Create a 3 color overprint target color
		/// </summary>
		public static TargetColor Create3ColorOverprint(string strColorGroupName, EDensityResponse eDensityResponse,
			string strColorName1, string strColorGroupName1, ColorData colorData1, EDensityResponse eDensityResponse1,
			string strColorName2, string strColorGroupName2, ColorData colorData2, EDensityResponse eDensityResponse2,
			string strColorName3, string strColorGroupName3, ColorData colorData3, EDensityResponse eDensityResponse3)
		{
			// Variant that takes four explicit responses: one for the combined patch and one per
			// solid.
			TargetColor tc = Create3ColorOverprintWithoutDensityResponse(strColorGroupName, strColorName1, strColorGroupName1, colorData1,
				strColorName2, strColorGroupName2, colorData2, strColorName3, strColorGroupName3, colorData3);
			tc.DensityResponse = eDensityResponse;
			tc.Color1.DensityResponse = eDensityResponse1;
			tc.Color2.DensityResponse = eDensityResponse2;
			tc.Color3.DensityResponse = eDensityResponse3;

			return tc;
		}

		/// <summary>
		/// Create a 3 color overprint tint target color
		/// </summary>
		private static TargetColor CreateGrayBalanceWithoutDensityResponse(string strColorGroupName, string strColorName1,
			string strColorGroupName1, ColorData colorData1, int iTintPercentage1, string strColorName2,
			string strColorGroupName2, ColorData colorData2, int iTintPercentage2, string strColorName3,
			string strColorGroupName3, ColorData colorData3, int iTintPercentage3)
		{
			// GRAYTINT names include all three percentages. For example, names
			// {"Fresh","Jazzy","Carlton"} with {75,20,5} are compared through
			// CreateCombinedColorName in the tests.
			TargetColor tc = new TargetColor(TargetColorNamer.CreateCombinedColorName(new[] { strColorName1, strColorName2, strColorName3 }, new []{ iTintPercentage1, iTintPercentage2, iTintPercentage3}), strColorGroupName, ColorBar.EPatchType.GRAYTINT);
			// The three percentages are checked in order, so the first out-of-range value
			// determines which ArgumentException is thrown.
			tc.SetTint(iTintPercentage1, 1);
			tc.SetTint(iTintPercentage2, 2);
			tc.SetTint(iTintPercentage3, 3);

			// Children are SOLID even though the parent is a tint. Their ColorData carries the
			// full-strength data, and the percentages stay on the parent.
			TargetColor tc1 = new TargetColor(strColorName1, strColorGroupName1, ColorBar.EPatchType.SOLID);
			tc1.SetColorData(colorData1);

			TargetColor tc2 = new TargetColor(strColorName2, strColorGroupName2, ColorBar.EPatchType.SOLID);
			tc2.SetColorData(colorData2);

			TargetColor tc3 = new TargetColor(strColorName3, strColorGroupName3, ColorBar.EPatchType.SOLID);
			tc3.SetColorData(colorData3);

			// Slot n gets the solid whose percentage went to tint n, which keeps Color1 matched
			// with TintPercent1.
			tc.SetTargetColor(tc1, 1);
			tc.SetTargetColor(tc2, 2);
			tc.SetTargetColor(tc3, 3);

			return tc;
		}

		/// <summary>
		/// Create a 3 color overprint tint target color
		/// </summary>
		public static TargetColor CreateGrayBalance(string strColorGroupName,
			string strColorName1, string strColorGroupName1, ColorData colorData1, int iTintPercentage1,
			string strColorName2, string strColorGroupName2, ColorData colorData2, int iTintPercentage2,
			string strColorName3, string strColorGroupName3, ColorData colorData3, int iTintPercentage3)
		{
			// Gray balance builder that takes no responses from the caller.
			TargetColor tc = CreateGrayBalanceWithoutDensityResponse(strColorGroupName, strColorName1, strColorGroupName1, colorData1, iTintPercentage1,
				strColorName2, strColorGroupName2, colorData2, iTintPercentage2, strColorName3, strColorGroupName3, colorData3, iTintPercentage3);
			// Unlike Create3ColorOverprint, the combined gray patch is not classified here and is
			// marked INVALID_RESPONSE. Only the children receive derived responses.
			tc.DensityResponse = EDensityResponse.INVALID_RESPONSE;
			tc.Color1.SetDeterminedDensityResponse();
			tc.Color2.SetDeterminedDensityResponse();
			// Each solid child is classified on its own against a fresh default paper.
			tc.Color3.SetDeterminedDensityResponse();

			return tc;
		}

		/// <summary>
		/// Create a 3 color overprint tint target color
		/// </summary>
		public static TargetColor CreateGrayBalance(string strColorGroupName,
			string strColorName1, string strColorGroupName1, ColorData colorData1, int iTintPercentage1, EStandardType standardType1,
			string strColorName2, string strColorGroupName2, ColorData colorData2, int iTintPercentage2, EStandardType standardType2,
			string strColorName3, string strColorGroupName3, ColorData colorData3, int iTintPercentage3, EStandardType standardType3)
		{
			// Variant that also sets one standard type per child. The parent's standard type is
			// derived from these.
			TargetColor tc = CreateGrayBalanceWithoutDensityResponse(strColorGroupName, strColorName1, strColorGroupName1, colorData1, iTintPercentage1,
				strColorName2, strColorGroupName2, colorData2, iTintPercentage2, strColorName3, strColorGroupName3, colorData3, iTintPercentage3);
			// The parent's response stays INVALID_RESPONSE, as in the overload without standard
			// types.
			tc.DensityResponse = EDensityResponse.INVALID_RESPONSE;
			tc.Color1.SetDeterminedDensityResponse();
			tc.Color2.SetDeterminedDensityResponse();
			tc.Color3.SetDeterminedDensityResponse();
			// The standards are set on the children. GRAYTINT is multi-ink, so the parent's
			// StandardType is G7 only if all three are G7; for example, G7, NONE, G7 gives NONE.
			tc.Color1.StandardType = standardType1;
			tc.Color2.StandardType = standardType2;
			tc.Color3.StandardType = standardType3;

			return tc;
		}

		/// <summary>
		/// Overload where the caller supplies the gray patch's response and each child's response,
		/// leaving standard types at NONE.
		/// </summary>
		public static TargetColor CreateGrayBalance(string strColorGroupName, EDensityResponse eDensityResponse,
			string strColorName1, string strColorGroupName1, ColorData colorData1, int iTintPercentage1, EDensityResponse eDensityResponse1,
			string strColorName2, string strColorGroupName2, ColorData colorData2, int iTintPercentage2, EDensityResponse eDensityResponse2,
			string strColorName3, string strColorGroupName3, ColorData colorData3, int iTintPercentage3, EDensityResponse eDensityResponse3)
		{
			TargetColor tc = CreateGrayBalanceWithoutDensityResponse(strColorGroupName, strColorName1, strColorGroupName1, colorData1, iTintPercentage1,
				strColorName2, strColorGroupName2, colorData2, iTintPercentage2, strColorName3, strColorGroupName3, colorData3, iTintPercentage3);
			tc.DensityResponse = eDensityResponse;
			tc.Color1.DensityResponse = eDensityResponse1;
			tc.Color2.DensityResponse = eDensityResponse2;
			tc.Color3.DensityResponse = eDensityResponse3;

			return tc;
		}

		/// <summary>
		/// Fullest overload: explicit responses and standard types for every child. The parent's
		/// standard type still follows from the children.
		/// </summary>
		public static TargetColor CreateGrayBalance(string strColorGroupName, EDensityResponse eDensityResponse,
			string strColorName1, string strColorGroupName1, ColorData colorData1, int iTintPercentage1, EDensityResponse eDensityResponse1, EStandardType standardType1,
			string strColorName2, string strColorGroupName2, ColorData colorData2, int iTintPercentage2, EDensityResponse eDensityResponse2, EStandardType standardType2,
			string strColorName3, string strColorGroupName3, ColorData colorData3, int iTintPercentage3, EDensityResponse eDensityResponse3, EStandardType standardType3)
		{
			TargetColor tc = CreateGrayBalanceWithoutDensityResponse(strColorGroupName, strColorName1, strColorGroupName1, colorData1, iTintPercentage1,
				strColorName2, strColorGroupName2, colorData2, iTintPercentage2, strColorName3, strColorGroupName3, colorData3, iTintPercentage3);
			tc.DensityResponse = eDensityResponse;
			tc.Color1.DensityResponse = eDensityResponse1;
			tc.Color2.DensityResponse = eDensityResponse2;
			tc.Color3.DensityResponse = eDensityResponse3;
			// The children's standards are set after their responses. The two are independent
			// fields, so this order has no effect on either value.
			tc.Color1.StandardType = standardType1;
			tc.Color2.StandardType = standardType2;
			tc.Color3.StandardType = standardType3;

			return tc;
		}

		/// <summary>
		/// Accepts every patch type except MAGIC, MAX, OVERPRINTTINT and NOT_USED. Any other value
		/// of the enum passes, so a new enum member is accepted here unless it is added to this
		/// list.
		/// </summary>
		public static bool IsValidColorType(ColorBar.EPatchType ePatchType)
		{
			return ePatchType != ColorBar.EPatchType.MAGIC && ePatchType != ColorBar.EPatchType.MAX
				&& ePatchType != ColorBar.EPatchType.OVERPRINTTINT && ePatchType != ColorBar.EPatchType.NOT_USED;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves every field at its runtime default: names and children null, and percentages 0
		/// rather than the -1 that the private constructor uses. None of the name or type checks
		/// run.
		/// </summary>
		protected TargetColor()
		{
		}

		/// <summary>
		/// The only constructor the builders use. It checks the type first, then the names, and
		/// then resets every other field.
		/// </summary>
		private TargetColor(string strColorName, string strColorGroupName, ColorBar.EPatchType colorType)
		{
			// A rejected type throws InvalidColorTypeException before any field is assigned;
			// testConstructorBadType uses MAGIC.
			if (!IsValidColorType(colorType))
			{
				throw new InvalidColorTypeException(string.Format("Invalid Color Type [{0}].", colorType));
			}

			// Names go through the property setters, so a null name or group throws
			// ArgumentNullException from here.
			SetColorAndGroupName(strColorName, strColorGroupName);
			m_colorType = colorType;
			// Composites keep null data. SOLID and PAPER builders attach data right after
			// construction through SetColorData.
			m_colorData = null;
			m_color1 = null;
			m_color2 = null;
			m_color3 = null;
			// -1 lies outside SetTint's 0..100 range, so a -1 percentage can only mean it was
			// never assigned.
			m_iPercent1 = -1;
			m_iPercent2 = -1;
			m_iPercent3 = -1;
			// Every patch starts as NONE, and builders that take a standard type overwrite it
			// afterwards.
			m_standard = EStandardType.NONE;
		}

		/// <summary>
		/// Pass thru so if a setEXCEPTION occurs we will know who fired this call.
		/// </summary>
		private void SetColorAndGroupName(string strColorName, string strColorGroupName)
		{
			// The name is assigned before the group. A null group therefore throws after the name
			// was stored, but the constructor fails and no object escapes.
			ColorName = strColorName;
			ColorGroupName = strColorGroupName;
		}

		#endregion

		#region Properties

		#region Color Survivors

		/// <summary>
		/// This patch's name.
		/// </summary>
		public virtual string ColorName
		{
			// Returns the name as stored; composites get it from TargetColorNamer at construction.
			get { return m_strColorName; }
			set
			{
				// Only null is rejected. Empty strings are accepted, and several tests build
				// patches named "".
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				m_strColorName = value;
			}
		}

		/// <summary>
		/// This patch's group name.  A target file may contain more than one color of the
		/// same name but of a different group.
		/// </summary>
		public virtual string ColorGroupName
		{
			// The group is part of identity alongside the name, as CompareTo, Equals and
			// NameAndColorsEqual all use both.
			get { return m_strColorGroupName; }
			set
			{
				// Only null is rejected, the same rule as ColorName.
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				m_strColorGroupName = value;
			}
		}

		/// <summary>
		/// This patch's color type.
		/// </summary>
		public virtual ColorBar.EPatchType ColorType
		{
			// Read-only. The type can change only by assigning the private field, which the nested
			// tests do.
			get { return m_colorType; }
		}

		/// <summary>
		/// ColorData can only be accessed of this is SOLID or PAPER type.
		/// </summary>
		public virtual ColorData ColorData
		{
			// Access is limited to the two types that own spectral data. Composites must go
			// through Color1 and the other slots.
			get
			{
				// Checks the current ColorType, so the same object throws or returns depending on
				// its type.
				if (ColorType != ColorBar.EPatchType.SOLID && ColorType != ColorBar.EPatchType.PAPER)
				{
					throw new InvalidColorTypeException("ColorData can only be accessed by SOLID or PAPER color.");
				}

				return m_colorData;
			}

            // The setter uses the same type guard as the getter. Unlike SetColorData, it does not
            // reject null.
            set
			{
				if (ColorType != ColorBar.EPatchType.SOLID && ColorType != ColorBar.EPatchType.PAPER)
				{
					throw new InvalidColorTypeException("ColorData can only be set by SOLID or PAPER color.");
				}

				m_colorData = value;
			}
		}

		/// <summary>
		/// Density Response for this color
		/// </summary>
		public virtual EDensityResponse DensityResponse
		{
			// Plain storage; determined responses are computed only by the builders, not on read.
			get { return m_eDensityResponse; }
			set { m_eDensityResponse = value; }
		}

		/// <summary>
		/// Color1 can only be accessed if this is
		/// a TINT, OVERPRINT, GRAYTINT, or GRAYSOLID target color.
		/// </summary>
		public virtual TargetColor Color1
		{
			// Slot access for the four composite types. On SOLID or PAPER it throws even when
			// m_color1 is set, as testColor1_badType checks.
			get
			{
				if (!SupportsColor1)
				{
					throw new InvalidColorTypeException("Color1 can only be accessed by TINT, OVERPRINT, GRAYTINT or GRAYSOLID color.");
				}

				// For objects from the builders this slot is always filled with a SOLID child. It
				// is null only if assigned nowhere.
				return m_color1;
			}
		}

		/// <summary>
		/// Is Color1 accessible
		/// </summary>
		public virtual bool SupportsColor1
		{
			get 
			{ 
				// Mirrors the Color1 guard, so callers can test first instead of catching
				// InvalidColorTypeException. NameAndColorsEqual and GetCompositeStandardTypes use
				// it this way.
				return ColorType == ColorBar.EPatchType.TINT
					|| ColorType == ColorBar.EPatchType.OVERPRINT
					|| ColorType == ColorBar.EPatchType.GRAYTINT
					|| ColorType == ColorBar.EPatchType.GRAYSOLID;
			}
		}

		/// <summary>
		/// Color2 can only be accessed if this is
		/// an OVERPRINT, GRAYTINT, or GRAYSOLID target color.
		/// </summary>
		public virtual TargetColor Color2
		{
			// Slot 2 exists only for the composites with at least two inks; TINT is excluded.
			get
			{
				if (!SupportsColor2)
				{
					throw new InvalidColorTypeException("Color2 can only be accessed by OVERPRINT, GRAYTINT or GRAYSOLID color.");
				}

				return m_color2;
			}
		}

		/// <summary>
		/// Is Color2 accessible
		/// </summary>
		public virtual bool SupportsColor2
		{
			get 
			{
				// Same three types that the builders fill with a second child.
				return ColorType == ColorBar.EPatchType.OVERPRINT
					|| ColorType == ColorBar.EPatchType.GRAYTINT
					|| ColorType == ColorBar.EPatchType.GRAYSOLID;
			}
		}

		/// <summary>
		/// Color3 can only be accessed if this is
		/// a GRAYTINT or GRAYSOLID target color.
		/// </summary>
		public virtual TargetColor Color3
		{
			// Slot 3 belongs only to the three-ink types.
			get
			{
				if (!SupportsColor3)
				{
					throw new InvalidColorTypeException("Color3 can only be accessed by GRAYTINT or GRAYSOLID color.");
				}

				return m_color3;
			}
		}

		/// <summary>
		/// Is Color3 accessible
		/// </summary>
		public virtual bool SupportsColor3
		{
			get 
			{
				// OVERPRINT is excluded, so a two-ink overprint's derived standard type comes from
				// two children.
				return ColorType == ColorBar.EPatchType.GRAYTINT
					|| ColorType == ColorBar.EPatchType.GRAYSOLID;
			}
		}

		/// <summary>
		/// TintPercent1 can only be accessed if this is
		/// a TINT or GRAYTINT target color.
		/// </summary>
		public int TintPercent1
		{
			// Only TINT and GRAYTINT carry percentages. GRAYSOLID has three slots but no tints and
			// throws here.
			get 
			{
				if (ColorType != ColorBar.EPatchType.TINT && ColorType != ColorBar.EPatchType.GRAYTINT)
				{
					throw new InvalidColorTypeException("TintPercent1 can only be accessed by TINT or GRAYTINT color.");
				}
				// For builder objects this is 0..100; -1 appears only if SetTint was never called
				// for slot 1.
				return m_iPercent1;
			}
		}

		/// <summary>
		/// Pre-check matching the TintPercent1 guard, true for TINT and GRAYTINT only.
		/// </summary>
		public bool SupportsTintPercent1
		{
			get { return ColorType == ColorBar.EPatchType.TINT || ColorType == ColorBar.EPatchType.GRAYTINT; }
		}

		/// <summary>
		/// TintPercent2 can only be accessed if this is an GRAYTINT target color.
		/// </summary>
		public int TintPercent2
		{
			// Only GRAYTINT has a second percentage; a TINT has one and throws here.
			get 
			{
				if (ColorType != ColorBar.EPatchType.GRAYTINT)
				{
					throw new InvalidColorTypeException("TintPercent2 can only be accessed by GRAYTINT color.");
				}
				// Set by the GRAYTINT builders through SetTint(…, 2).
				return m_iPercent2;
			}
		}

		/// <summary>
		/// True for GRAYTINT only, matching the TintPercent2 guard.
		/// </summary>
		public bool SupportsTintPercent2
		{
			get { return ColorType == ColorBar.EPatchType.GRAYTINT; }
		}

		/// <summary>
		/// TintPercent3 can only be accessed if this is a GRAYTINT target color.
		/// </summary>
		public int TintPercent3
		{
			// Same rule as TintPercent2, for the third ink.
			get
			{
				if (ColorType != ColorBar.EPatchType.GRAYTINT)
				{
					throw new InvalidColorTypeException("TintPercent3 can only be accessed by GRAYTINT color.");
				}
				// Set by the GRAYTINT builders through SetTint(…, 3).
				return m_iPercent3;
			}
		}

		/// <summary>
		/// True for GRAYTINT only, matching the TintPercent3 guard.
		/// </summary>
		public bool SupportsTintPercent3
		{
			get { return ColorType == ColorBar.EPatchType.GRAYTINT; }
		}

		/// <summary>
		/// True if the standard type of this color is not NONE.
		/// </summary>
		public virtual bool IsStandard
		{
			get
			{
				// Reads the property, not the field, so a multi-ink patch counts as standard only
				// when its children agree on a type other than NONE.
				return StandardType != EStandardType.NONE;
			}
		}

		/// <summary>
		/// Get the type of standard.  If this is a composite of multiple solids,
		/// check of all of the types are the same, and return that type.
		/// If all don't have the same type, return EStandardType.NONE.
		/// </summary>
		public virtual EStandardType StandardType
		{
			// The getter branches on patch kind, so the value read can differ from the last value
			// written.
			get
			{
				// Multi-ink patches ignore m_standard and take the common value of their children,
				// recomputed on every read.
				if (IsComposedOfMultipleSolidInks())
				{
					// A child's change shows at once. In test_StandardTypes, setting Color3 to ISO
					// turns a parent of ISO, ISO, NONE from NONE into ISO.
					return GetCommonStandardType();
				}
				else
				{
					return m_standard;
				}
			}
			// Always stores the value, even on a multi-ink patch where the getter will not return
			// it. Setting ISO on an all-G7 gray patch still reads G7.
			set
			{
				m_standard = value;
			}
		}

		/// <summary>
		/// Returns the single standard shared by every child, or NONE.
		/// </summary>
		private EStandardType GetCommonStandardType()
		{
			List<ATSIICore.Targets.EStandardType> types = GetCompositeStandardTypes();
			// An empty list gives NONE. That happens only when the type supports no slot while
			// counting as multi-ink, which is OVERPRINTTINT.
			if (types.Count > 0)
			{
				// The first child sets the value to match. Comparing it with itself on the first
				// pass is harmless.
				EStandardType firstType = types[0];
				foreach (EStandardType type in types)
				{
					if (type != firstType)
					{
						// Any mismatch gives NONE. For example, [G7, G7, NONE]: the first two
						// match and the third differs, so NONE.
						return EStandardType.NONE;
					}
				}
				// Every child matched; [ISO, ISO, ISO] gives ISO.
				return firstType;
			}

			return EStandardType.NONE;
		}

		/// <summary>
		/// Collects the children's standard types in slot order 1, 2, 3, reading each child's own
		/// StandardType.
		/// </summary>
		private List<ATSIICore.Targets.EStandardType> GetCompositeStandardTypes()
		{
			// Capacity 3 matches the most slots any type can expose.
			System.Collections.Generic.List<ATSIICore.Targets.EStandardType> arrTypes = new System.Collections.Generic.List<ATSIICore.Targets.EStandardType>(3);
			// Each slot is read only when the type supports it, so a TINT or OVERPRINT contributes
			// only its existing slots. The child read through the property must be present.
			if (SupportsColor1) arrTypes.Add(Color1.StandardType);
			if (SupportsColor2) arrTypes.Add(Color2.StandardType);
			if (SupportsColor3) arrTypes.Add(Color3.StandardType);
			return arrTypes;
		}

		/// <summary>
		/// Decides whether StandardType is derived or stored. TINT is not in this set, so a
		/// single-ink tint keeps its own standard.
		/// </summary>
		private bool IsComposedOfMultipleSolidInks()
		{
			// Lists OVERPRINTTINT as multi-ink, although IsValidColorType keeps the private
			// constructor from creating that type.
			return ColorType == ColorBar.EPatchType.GRAYSOLID || ColorType == ColorBar.EPatchType.GRAYTINT
				|| ColorType == ColorBar.EPatchType.OVERPRINT || ColorType == ColorBar.EPatchType.OVERPRINTTINT;
		}

		#endregion

		#endregion

		#region IColorHolder Methods

		/// <summary>
		/// IColorContainer access to the group, identical to the ColorGroupName getter.
		/// </summary>
		public string GetColorGroupName()
		{
			return ColorGroupName;
		}

		/// <summary>
		/// IColorContainer access to the name, identical to the ColorName getter.
		/// </summary>
		public string GetColorName()
		{
			return ColorName;
		}

		/// <summary>
		/// Get a color that represents the target
		/// </summary>
		/// <returns></returns>
		public Color GetColor()
		{
			// Combines this patch with a default paper under this patch's own illuminant, density
			// status and calibration space. It then takes the combiner's best color data and
			// converts it for display. Each call creates a fresh paper and combiner.
			ColorCombiner cc = new ColorCombiner(this, CreateDefaultPaper(), GetIllumObs(), GetDensityStatus(), GetCalibrationSpaceType());
			return ColorUtility.GetDisplayColor(cc.GetBestColorColorData());
		}
		#endregion

		#region IComparable Methods

		/// <summary>
		/// Compare this TargetColor with TargetColor.
		/// </summary>
		/// <param name="obj">TargetColor to compare with.</param>
		/// <returns>-1 if this TargetColor's name is less than that of comparing TargetColor
		/// TargetColor, 1 if greater, and 0 if the same.</returns>
		public int CompareTo(object obj)
		{
			// A null argument throws ArgumentNullException rather than following the IComparable
			// convention of sorting null first.
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			TargetColor target;
            try
            {
                // A direct cast is used so that a wrong type raises InvalidCastException, which
                // the catch below turns into ArgumentException. testCompareToWrongObject passes a
                // string.
                target = (TargetColor)obj;
            }
            catch (InvalidCastException)
            {
                throw new ArgumentException("Object is not a TargetColor.");
            }

			// The key is the name followed by the group. Name "a" with group "z" gives "az", which
			// sorts before "za" from name "z" with group "a". Pairs whose joined strings match,
			// such as "ab"+"c" and "a"+"bc", compare as 0.
			string strLocalColorName = ColorName + ColorGroupName;
			string strTargetColorName = target.ColorName + target.ColorGroupName;

			// string.CompareTo uses the current culture's comparison, so the order can differ
			// between cultures.
			return strLocalColorName.CompareTo(strTargetColorName);
		}
		#endregion

		#region TargetColor

		/// <summary>
		///  Sets the Density Response of this target using the default paper.
		/// </summary>
		private void SetDeterminedDensityResponse()
		{
			// Called by the builders only after ColorData or Color1 is in place.
			// CreateDefaultPaper reads illuminant and density status through those members and
			// would fail before that.
			TargetColor paper = CreateDefaultPaper();
			ColorData combinedColor = this.GetCombinedColor(paper);		// we can call GetCombinedColor for SOLID inks!!

			// Overwrites any previous response; the builders call it at most once per object.
			DensityResponse = ColorLibIIIEx.DetermineDensityResponse(combinedColor);
		}

		#region IColorContainer Methods

		/// <summary>
		/// Make a default paper that has the same density and color status as the
		/// tint or solid.
		/// </summary>
		public virtual TargetColor CreateDefaultPaper()
		{
			// The paper takes its settings from this patch, and from Color1 for composites.
			// Combined colors are therefore always computed with matching illuminant and density
			// status.
			return CreateDefaultPaper(GetIllumObs(), GetDensityStatus());
		}

		/// <summary>
		/// Where we calculate combined colors for colors.
		/// </summary>
		public virtual ColorData GetCombinedColorWithDefaultPaper()
		{
			// Convenience wrapper; a new default paper is built on every call.
			return GetCombinedColor(this.CreateDefaultPaper());
		}

		/// <summary>
		/// Where we calculate combined colors for colors.
		/// This should only be called for color objects containing
		/// solid inks, or other color objects only containing solid inks.
		/// </summary>
		public virtual ColorData GetCombinedColor(TargetColor paperColor)
		{
			// This patch's illuminant, density status and calibration space go to the combiner, so
			// a caller-provided paper with different settings is combined under this patch's
			// settings.
			ColorCombiner cc = new ColorCombiner(this, paperColor, GetIllumObs(), GetDensityStatus(), GetCalibrationSpaceType());
			return cc.GetCombinedColorData();
		}


		/// <summary>
		/// A list of valid attribute types for the TargetColor object.
		/// </summary>
		public virtual EAttributeType[] GetValidAttributeTypes(IValidPrintContrast validPrintContrast, EStandardType jobStandardType)
		{
			// DELTA_E_NOT_SPECIFIED makes the helper add all four delta E attributes instead of
			// one.
			return GetValidAttributeTypes(EDeltaECalculation.DELTA_E_NOT_SPECIFIED, validPrintContrast, jobStandardType);
		}

		/// <summary>
		/// Passes out only the valid types of searchable attributes.
		/// Validity is defined by the color type.
		/// Search is narrowed according to the specified delta E calculation type.
		/// </summary>
		public EAttributeType[] GetValidAttributeTypes(EDeltaECalculation eDeltaECalculation, IValidPrintContrast validPrintContrast, EStandardType jobStandardType)
		{
			// The list depends only on ColorType, plus a few conditions for TINT and GRAYTINT. Any
			// type not handled by the switch gets an empty array.
			ArrayList arrList = new ArrayList();

			switch (ColorType)
			{
				// SOLID: density, hue error, grayness, the delta E entries and L, a, b. That is 10
				// attributes when no calculation is specified and 7 when one is.
				case ColorBar.EPatchType.SOLID:
					arrList.Add(EAttributeType.ATTRIBUTE_DENSITY);
					arrList.Add(EAttributeType.ATTRIBUTE_HUE_ERROR);
					arrList.Add(EAttributeType.ATTRIBUTE_GRAYNESS);
					AddValidDeltaECalculationsToList(eDeltaECalculation, ref arrList);
					arrList.Add(EAttributeType.ATTRIBUTE_L);
					arrList.Add(EAttributeType.ATTRIBUTE_A);
					arrList.Add(EAttributeType.ATTRIBUTE_B);
					break;

				// TINT never adds delta E or Lab entries and ignores both eDeltaECalculation and
				// jobStandardType. Its list has 2 to 4 entries.
				case ColorBar.EPatchType.TINT:
					arrList.Add(EAttributeType.ATTRIBUTE_DENSITY);
					arrList.Add(EAttributeType.ATTRIBUTE_DOT_GAIN);
					// Only this branch calls validPrintContrast, with the first tint percentage.
					// The test mock accepts only 75, so a 50 percent tint gets 2 attributes and a
					// 75 percent tint gets 3.
					if (validPrintContrast.IsValidPrintContrast(TintPercent1))
					{
						arrList.Add(EAttributeType.ATTRIBUTE_PRINT_CONTRAST);
					}

					// The G7 neutral-tint check is left to G7Utility and runs for every tint,
					// whatever the job's standard.
					if (G7Utility.IsValidNeutralTintPatch(this))
					{
						arrList.Add(EAttributeType.ATTRIBUTE_G7_NEUTRAL_TINT_DENSITY);
					}
					break;

				// PAPER adds brightness instead of hue error and grayness: 2 + 4 + 3 = 9 with no
				// calculation specified.
				case ColorBar.EPatchType.PAPER:
					arrList.Add(EAttributeType.ATTRIBUTE_DENSITY);
					arrList.Add(EAttributeType.ATTRIBUTE_BRIGHTNESS);
					AddValidDeltaECalculationsToList(eDeltaECalculation, ref arrList);
					arrList.Add(EAttributeType.ATTRIBUTE_L);
					arrList.Add(EAttributeType.ATTRIBUTE_A);
					arrList.Add(EAttributeType.ATTRIBUTE_B);
					break;

				// OVERPRINT is the only type with trapping: 4 + 4 + 3 = 11 with no calculation
				// specified, or 8 with one.
				case ColorBar.EPatchType.OVERPRINT:
					arrList.Add(EAttributeType.ATTRIBUTE_DENSITY);
					arrList.Add(EAttributeType.ATTRIBUTE_HUE_ERROR);
					arrList.Add(EAttributeType.ATTRIBUTE_GRAYNESS);
					arrList.Add(EAttributeType.ATTRIBUTE_TRAPPING);
					AddValidDeltaECalculationsToList(eDeltaECalculation, ref arrList);
					arrList.Add(EAttributeType.ATTRIBUTE_L);
					arrList.Add(EAttributeType.ATTRIBUTE_A);
					arrList.Add(EAttributeType.ATTRIBUTE_B);
					break;

				// GRAYSOLID has the same entries as SOLID: 10 with no calculation specified.
				case ColorBar.EPatchType.GRAYSOLID:
					arrList.Add(EAttributeType.ATTRIBUTE_DENSITY);
					arrList.Add(EAttributeType.ATTRIBUTE_HUE_ERROR);
					arrList.Add(EAttributeType.ATTRIBUTE_GRAYNESS);
					AddValidDeltaECalculationsToList(eDeltaECalculation, ref arrList);
					arrList.Add(EAttributeType.ATTRIBUTE_L);
					arrList.Add(EAttributeType.ATTRIBUTE_A);
					arrList.Add(EAttributeType.ATTRIBUTE_B);
					break;

				// GRAYTINT has no plain density. It has gray balance and one gray-balance density
				// per ink, then delta E and Lab: 4 + 4 + 3 = 11 with no calculation specified.
				case ColorBar.EPatchType.GRAYTINT:
					arrList.Add(EAttributeType.ATTRIBUTE_GRAY_BALANCE);
					arrList.Add(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_1);
					arrList.Add(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_2);
					arrList.Add(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_3);
					AddValidDeltaECalculationsToList(eDeltaECalculation, ref arrList);
					arrList.Add(EAttributeType.ATTRIBUTE_L);
					arrList.Add(EAttributeType.ATTRIBUTE_A);
					arrList.Add(EAttributeType.ATTRIBUTE_B);
					// Both conditions must hold: the job is G7 and G7Utility recognises the patch.
					// The tests expect tints of (50,40,40), (75,66,66) and (25,19,19) to reach 13
					// under a G7 job and 11 otherwise.
					if (jobStandardType == EStandardType.G7 && IsG7GrayBalancePatch())
					{
						arrList.Add(EAttributeType.ATTRIBUTE_G7_NEUTRAL_DENSITY);
						arrList.Add(EAttributeType.ATTRIBUTE_G7_DELTAE_AB);
					}
					break;
			}

			// ArrayList.ToArray with a type returns an Array of that element type, which the cast
			// turns into EAttributeType[].
			return (EAttributeType[])arrList.ToArray(typeof(EAttributeType));
		}

		/// <summary>
		/// Handle special case where we always need to add the G7 gray density and deltae ab attributes
		/// for G7 gray balance patches.
		/// <returns>True if this is a G7 Highlight Range, Highlight Contrast, or Shadow Contrast gray balance patch.</returns>
		/// </summary>
		private bool IsG7GrayBalancePatch()
		{
			// Recognised as a G7 gray patch if any one of the three G7Utility checks matches.
			// Evaluation stops at the first match.
			return G7Utility.IsGrayBalanceHighlightRange(this) ||
				G7Utility.IsGrayBalanceShadowContrast(this) ||
				G7Utility.IsGrayBalanceHighlightContrast(this);
		}

		/// <summary>
		/// Helper function for GetValidAttributeTypes.  Depending on the delta E calculation
		/// type configured on AI, add all delta E calculations or the one that is specified.
		/// </summary>
		/// <param name="eDeltaECalculation">The type specified, could be the setting on AI.</param>
		/// <param name="arrList">The array of attributes to add the delta E calculation to.</param>
		private static void AddValidDeltaECalculationsToList(EDeltaECalculation eDeltaECalculation, ref ArrayList arrList)
		{
			// With no calculation specified, all four delta E attributes are added in a fixed
			// order; otherwise exactly one is added.
			if (eDeltaECalculation == EDeltaECalculation.DELTA_E_NOT_SPECIFIED)
			{
				arrList.Add(EAttributeType.ATTRIBUTE_DELTAE_CIE2000);
				arrList.Add(EAttributeType.ATTRIBUTE_DELTAE_CIE94);
				arrList.Add(EAttributeType.ATTRIBUTE_DELTAE_CMC);
				arrList.Add(EAttributeType.ATTRIBUTE_DELTAE_LAB);
			}
			else
			{
				// AttributeTracker maps the chosen calculation to its single attribute type.
				arrList.Add(AttributeTracker.GetAttributeTypeForDeltaECalculation(eDeltaECalculation));
			}
		}

		/// <summary>
		/// Set and Validate color data.
		/// </summary>
		private void SetColorData(ColorData cd)
		{
			// Unlike the ColorData setter, this skips the type guard but rejects null. The
			// builders call it only on freshly built SOLID or PAPER objects.
			if (cd == null)
			{
				throw new ArgumentNullException("cd");
			}
			// Stored by reference; later changes to the caller's ColorData show through this
			// patch.
			m_colorData = cd;

		}

		/// <summary>
		/// Single-ink patches read their own data. Composites read the first child's data and
		/// ignore the other children, even if their settings differ.
		/// </summary>
		private EIllumObs GetIllumObs()
		{
			if (ColorType == ColorBar.EPatchType.SOLID || ColorType == ColorBar.EPatchType.PAPER)
			{
				return ColorData.GetIllumOBS();
			}
			else
			{
				// Color1 must be a SOLID or PAPER child, because its ColorData getter throws for
				// other types. The builders always attach SOLID children.
				return Color1.ColorData.GetIllumOBS();
			}
		}

		/// <summary>
		/// Get Calibration Space Type of Solid, Tint, Paper inks
		/// For overprints calibration space type is obtained  from the 
		/// constituent solid inks , which are expected all to have the same calibration space Type
		/// </summary>
		public virtual ECalSpaceType GetCalibrationSpaceType()
		{
			// Same rule as GetIllumObs. An overprint reports Color1's calibration space on the
			// assumption stated above that all its inks agree.
			if (ColorType == ColorBar.EPatchType.SOLID || ColorType == ColorBar.EPatchType.PAPER)
			{
				return ColorData.GetCalibrationSpaceType();
			}
			else
			{
				return Color1.ColorData.GetCalibrationSpaceType();
			}
		}

		/// <summary>
		/// Same dispatch as GetIllumObs; for example, a gray tint built from cyan, magenta and
		/// yellow data reports the cyan child's status.
		/// </summary>
		private EDensityStatus GetDensityStatus()
		{
			if (ColorType == ColorBar.EPatchType.SOLID || ColorType == ColorBar.EPatchType.PAPER)
			{
				return ColorData.GetDensityStatus();
			}
			else
			{
				return Color1.ColorData.GetDensityStatus();
			}
		}

		/// <summary>
		/// Set TargetColor m_color
		/// </summary>
		private void SetTargetColor(TargetColor tc, int iTargetColorNumber)
		{
			// Null is rejected before the slot number is checked, so (null, 5) reports the null.
			if (tc == null)
			{
				throw new ArgumentNullException("tc");
			}
			// The slot number is checked but not against the patch type. The tests fill all three
			// slots on a SOLID, and the Color1..3 getters still refuse access.
			switch (iTargetColorNumber)
			{
				case 1:
					{
						m_color1 = tc;
						break;
					}
				case 2:
					{
						m_color2 = tc;
						break;
					}
				case 3:
					{
						m_color3 = tc;
						break;
					}
				// Only 1, 2 and 3 are valid; 0 or 4 throws ArgumentException with the number in
				// the message.
				default:
					{
						string strMessage = "Invalid Target Color number [{0}].";
						throw new ArgumentException(string.Format(strMessage, iTargetColorNumber));
					}
			}
		}//SetTargetColor()

		/// <summary>
		/// Set Tint
		/// </summary>
		/// <param name="iTint"></param>
		/// <param name="iTintNumber"></param>
		private void SetTint(int iTint, int iTintNumber)
		{
			// The percentage is checked before the slot number, with both ends inclusive: 0 and
			// 100 pass, while -1 and 101 throw. SetTint(101, 4) therefore reports the percentage.
			if (iTint < 0 || iTint > 100)
			{
				throw new ArgumentException(string.Format("Invalid Tint percent [{0}].", iTint));
			}


			// As with SetTargetColor, the slot is not checked against the patch type, so any patch
			// can store percentages that its getters will not expose.
			switch (iTintNumber)
			{
				case 1:
					m_iPercent1 = iTint;
					break;
				case 2:
					m_iPercent2 = iTint;
					break;
				case 3:
					m_iPercent3 = iTint;
					break;
				// Slot numbers outside 1..3 throw ArgumentException.
				default:
					throw new ArgumentException(string.Format("Invalid Tint number [{0}].", iTintNumber));
			}
		}
		#endregion TargetColor 
		#endregion TargetColor 

		#region Overrides

		/// <summary>
		/// Determine if two TargetColors are the same object.
		/// </summary>
		/// <param name="obj">Object to compare to this TargetColor</param>
		/// <returns>True if objects are the same, otherwise false.</returns>
		public override bool Equals(object obj)
		{
			// A null argument or any non-TargetColor gives false rather than an exception.
			TargetColor tc = obj as TargetColor;
			if (tc == null)
			{
				return false;
			}
			// The checks accumulate with &=, so every comparison runs even after one fails.
			bool b = true;

			// Names and groups are compared with ordinal string equality, not the culture
			// comparison used by CompareTo.
			b &= m_strColorName.Equals(tc.m_strColorName);
			b &= m_strColorGroupName.Equals(tc.m_strColorGroupName);
			b &= m_colorType.Equals(tc.m_colorType);
			b &= m_eDensityResponse.Equals(tc.m_eDensityResponse);

			// Null slots match only null slots. Non-null data is compared with ColorData.Equals,
			// and non-null children recurse into this method.
			b &= ((m_colorData == null) ? (tc.m_colorData == null) : m_colorData.Equals(tc.m_colorData));
			b &= ((m_color1 == null) ? (tc.m_color1 == null) : m_color1.Equals(tc.m_color1));
			b &= ((m_color2 == null) ? (tc.m_color2 == null) : m_color2.Equals(tc.m_color2));
			b &= ((m_color3 == null) ? (tc.m_color3 == null) : m_color3.Equals(tc.m_color3));

			// Percentages are compared as stored, so an unassigned -1 differs from an assigned 0.
			b &= (m_iPercent1 == tc.m_iPercent1);
			b &= (m_iPercent2 == tc.m_iPercent2);
			b &= (m_iPercent3 == tc.m_iPercent3);

			// Uses the property, so composites compare their derived standard. Two gray patches
			// with equal children but different m_standard are equal, while two solids differing
			// only by G7 and NONE are not.
			b &= (StandardType == tc.StandardType);

			return b;
		}

        /// <summary>
        /// Name and group name of this target color.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows only name and group, so objects with the same pair print the same.
            return "TargetColor[" + m_strColorName + "][" + m_strColorGroupName + "]";
        }

		#endregion

		#region Public Interface

		/// <summary>
		/// Compare the name and colorData's of this object with the given object
		/// </summary>
		public virtual bool NameAndColorsEqual(TargetColor target)
		{
			// Null yields false instead of throwing.
			if (target == null)
			{
				return false;
			}

			// Child slots are compared with ==, which for this class is reference identity; two
			// separately built but equal children count as different. A slot that a type lacks
			// is treated as empty.
			return GetColorName() == target.GetColorName() &&
				GetColorGroupName() == target.GetColorGroupName() &&
				(SupportsColor1 ? Color1 : null) == (target.SupportsColor1 ? target.Color1 : null) &&
				(SupportsColor2 ? Color2 : null) == (target.SupportsColor2 ? target.Color2 : null) &&
				(SupportsColor3 ? Color3 : null) == (target.SupportsColor3 ? target.Color3 : null);
		}

		#endregion

        #region Unit Tests
		////  ////
		/// /// UNIT-TEST FOLLOW /// /// 
		////  ////
		/// <summary>
		/// All tests for TargetColor
		/// </summary>
		[NUnit.Framework.TestFixture]
		public class TargetColorTest
		{
			/// <summary>
			/// A SOLID rebuilt by SetUp before each test. Many tests overwrite its private type
			/// field to exercise guards without building a valid patch.
			/// </summary>
			private TargetColor m_tc;
			/// <summary>
			/// The default D50_2 / STATUS_M paper from the public builder, used as the paper
			/// argument in combination tests.
			/// </summary>
			private TargetColor m_tcPaper;
			/// <summary>
			/// The paper's data, reused to build other papers with the same data.
			/// </summary>
			private ColorData _paperColor;
			/// <summary>
			/// Mock deciding print-contrast validity for TINT attribute lists.
			/// </summary>
			private IValidPrintContrast m_validPrintContrast;

            #region test data
            /// <summary>
            /// A 31-value reflectance table with D50_2, STATUS_M and a fixed calibration space. The
            /// derived-response tests expect it to classify as YELLOW_RESPONSE.
            /// </summary>
            private readonly ColorData _yellowColor = new ColorData(new []{3.63, 3.34, 3.33, 3.46, 3.73, 4.65, 5.56, 8.74, 13.44, 27.42, 48.03, 63.89, 73.97, 77.26, 77.08, 76.58, 76.15, 76.47, 76.99, 77.32, 77.71, 78.41, 78.98, 78.88, 78.66, 78.7, 78.98, 79.76, 80.57, 80.99, 81.14}, EIllumObs.D50_2,
                                                                    EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
            /// <summary>
            /// Second reflectance table with the same settings; the tests expect MAGENTA_RESPONSE
            /// from it.
            /// </summary>
            private readonly ColorData _magentaColor = new ColorData(new []{21.44, 28.24, 33.52, 33.63, 30.99, 24.85, 21.43, 16.39, 12.89, 10.5, 8.43, 6.34, 4.85, 4.56, 4.57, 4.14, 4.59, 7.07, 13.45, 28.17, 44.69, 57.83, 67.86, 72.37, 74.21, 75.34, 75.96, 77.17, 78.27, 78.93, 79.26}, EIllumObs.D50_2,
                                                                     EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
            /// <summary>
            /// Third reflectance table; the tests expect CYAN_RESPONSE from it.
            /// </summary>
            private readonly ColorData _cyanColor = new ColorData(new []{24.7, 35.45, 45.69, 55.35, 60.93, 65.6, 66.16, 66.61, 65.27, 64.66, 61.21, 56.48, 50.04, 41.48, 32.46, 23.87, 16.7, 12.84, 10.66, 9.11, 8.24, 7.77, 7.65, 7.71, 8.05, 8.9, 9.7, 9.91, 9.75, 9.29, 8.5}, EIllumObs.D50_2,
                                                                  EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
            #endregion test data

			/// <summary>
			/// Print contrast is valid only for a 75 percent tint.
			/// </summary>
			public class ValidPrintContrastMock : IValidPrintContrast
			{
				/// <summary>
				/// The only percentage accepted is exactly 75; every other value, including 0 and
				/// 100, is rejected.
				/// </summary>
				public bool IsValidPrintContrast(int iTint)
				{
					return iTint == 75;
				}
			}

			#region Void Setup
			/// <summary>
			/// Create testing environment.
			/// </summary>
			[NUnit.Framework.SetUp]
			public void SetUp()
			{
				// Recreated per test, so no test sees state left by another.
				m_validPrintContrast = new ValidPrintContrastMock();
				// Built through the public builder, so it already has a derived density response.
				m_tcPaper = TargetColor.CreateDefaultPaper(EIllumObs.D50_2, EDensityStatus.STATUS_M);
				_paperColor = m_tcPaper.ColorData;

				// Built through the private constructor with no ColorData. It is enough for guard
				// tests but not for anything that reads illuminant or density status.
				m_tc = new TargetColor("chocula","count", ColorBar.EPatchType.SOLID); 
			}
			#endregion

            /// <summary>
            /// Make sure isStandard is calculated correctly
            /// </summary>
            [NUnit.Framework.Test]
            public void test_Equals_Standard()
            {
                // Two solids built separately with the same arguments and G7. The test expects
                // them equal, so ColorData.Equals must treat the two data instances as equal.
                TargetColor color1 = TargetColor.CreateSolid("Easy", "E", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08));
                color1.StandardType = EStandardType.G7;
                TargetColor color2 = TargetColor.CreateSolid("Easy", "E", new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08));
                color2.StandardType = EStandardType.G7;
                NUnit.Framework.Assert.AreEqual(color1, color2);
                // Only the standard changes, which is enough to make Equals false for a single-ink
                // patch.
                color1.StandardType = EStandardType.NONE;
                NUnit.Framework.Assert.AreNotEqual(color1, color2);
            }

			/// <summary>
			/// Make sure isStandard is calculated correctly
			/// </summary>
            [NUnit.Framework.Test]
			public void test_IsStandard()
			{
                // Zero-filled data is enough here, since only the standard type is examined.
                ColorData cd1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);

				TargetColor color = TargetColor.CreateSolid("Easy", "E", cd1);

				// The derived-response overload leaves the standard at NONE, so IsStandard starts
				// false.
				NUnit.Framework.Assert.IsFalse(color.IsStandard);
				NUnit.Framework.Assert.AreEqual(EStandardType.NONE, color.StandardType);

				// A SOLID returns its own stored standard, so the setter takes effect at once.
				color.StandardType = EStandardType.G7;
				NUnit.Framework.Assert.IsTrue(color.IsStandard);
				NUnit.Framework.Assert.AreEqual(EStandardType.G7, color.StandardType);
			}

			/// <summary>
			/// Make sure NameAndColorsEqual returns true only
			/// if the names and the colors are equal for this object,
			/// and the given color object.
			/// </summary>
            [NUnit.Framework.Test]
			public void test_NameAndColorsEqual()
			{
				// Children are built directly; their types only need to exist, since
				// NameAndColorsEqual never reads them.
				TargetColor color1 = new TargetColor("color1", "group1", ColorBar.EPatchType.SOLID);
				TargetColor color2 = new TargetColor("color2", "group2", ColorBar.EPatchType.OVERPRINT);
				TargetColor color3 = new TargetColor("color3", "group3", ColorBar.EPatchType.OVERPRINT);

                // GRAYTINT supports all three slots, so every slot takes part in the comparison.
                TargetColor overprint = new TargetColor("name", "group", ColorBar.EPatchType.GRAYTINT);
				overprint.m_color1 = color1;
				overprint.m_color2 = color2;
				overprint.m_color3 = color3;

                // A second parent sharing the very same child instances, which the reference
                // comparison requires for a match.
                TargetColor overprint_2 = new TargetColor("name", "group", ColorBar.EPatchType.GRAYTINT);
				overprint_2.m_color1 = color1;
				overprint_2.m_color2 = color2;
				overprint_2.m_color3 = color3;

				// Same names and the same child references slot by slot give true.
				NUnit.Framework.Assert.IsTrue(overprint_2.NameAndColorsEqual(overprint));

				// Moving an existing child into another slot breaks the match, because slots are
				// compared position by position.
				overprint.m_color3 = color2;
				NUnit.Framework.Assert.IsFalse(overprint_2.NameAndColorsEqual(overprint));

				overprint.m_color3 = color3;
				overprint.m_color2 = color3;
				NUnit.Framework.Assert.IsFalse(overprint_2.NameAndColorsEqual(overprint));

				// Every slot differs from its counterpart in the other parent after these two
				// assignments.
				overprint.m_color1 = color3;
				overprint.m_color2 = color2;
				NUnit.Framework.Assert.IsFalse(overprint_2.NameAndColorsEqual(overprint));

				overprint.m_color1 = color1;
				// A different name alone gives false, whatever the children are.
				overprint.m_strColorName = "notname";
				NUnit.Framework.Assert.IsFalse(overprint_2.NameAndColorsEqual(overprint));

				overprint.m_strColorName = "name";
				// A different group alone gives false as well.
				overprint.m_strColorGroupName = "notGroup";
				NUnit.Framework.Assert.IsFalse(overprint_2.NameAndColorsEqual(overprint));
			}

            [NUnit.Framework.Test]
			public void test_SupportsTintPercent1()
			{
				// The percentage is set once. Only the type changes below, since the Supports
				// properties read the type alone.
				int iTint = 7;
				m_tc.m_iPercent1 = iTint;

				// Writing the private field bypasses constructor validation, so even MAGIC and MAX
				// can be tried.
				m_tc.m_colorType = ColorBar.EPatchType.TINT;
				// TINT and GRAYTINT are the only types expected true.
				NUnit.Framework.Assert.IsTrue(m_tc.SupportsTintPercent1);
				
				m_tc.m_colorType = ColorBar.EPatchType.GRAYTINT;
				NUnit.Framework.Assert.IsTrue(m_tc.SupportsTintPercent1);
				
				// GRAYSOLID has three inks but no tint percentages, so false.
				m_tc.m_colorType = ColorBar.EPatchType.GRAYSOLID;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent1);
				
				m_tc.m_colorType = ColorBar.EPatchType.MAGIC;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent1);
				
				m_tc.m_colorType = ColorBar.EPatchType.MAX;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent1);
				
				m_tc.m_colorType = ColorBar.EPatchType.NOT_USED;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent1);
				
				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINT;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent1);
				
				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINTTINT;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent1);
				
				m_tc.m_colorType = ColorBar.EPatchType.PAPER;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent1);
				
				m_tc.m_colorType = ColorBar.EPatchType.SOLID;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent1);
			}

            [NUnit.Framework.Test]
			public void test_SupportsTintPercent2()
			{
				// Same pattern for the second percentage, where only GRAYTINT is expected true.
				int iTint = 7;
				m_tc.m_iPercent2 = iTint;

				m_tc.m_colorType = ColorBar.EPatchType.TINT;
				// A TINT has only its first percentage.
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent2);
				
				m_tc.m_colorType = ColorBar.EPatchType.GRAYTINT;
				NUnit.Framework.Assert.IsTrue(m_tc.SupportsTintPercent2);
				
				m_tc.m_colorType = ColorBar.EPatchType.GRAYSOLID;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent2);
				
				m_tc.m_colorType = ColorBar.EPatchType.MAGIC;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent2);
				
				m_tc.m_colorType = ColorBar.EPatchType.MAX;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent2);
				
				m_tc.m_colorType = ColorBar.EPatchType.NOT_USED;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent2);
				
				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINT;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent2);
				
				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINTTINT;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent2);
				
				m_tc.m_colorType = ColorBar.EPatchType.PAPER;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent2);
				
				m_tc.m_colorType = ColorBar.EPatchType.SOLID;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent2);
			}

            [NUnit.Framework.Test]
			public void test_SupportsTintPercent3()
			{
				// Same pattern for the third percentage; again only GRAYTINT is expected true.
				int iTint = 7;
				m_tc.m_iPercent3 = iTint;

				m_tc.m_colorType = ColorBar.EPatchType.TINT;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent3);
				
				m_tc.m_colorType = ColorBar.EPatchType.GRAYTINT;
                NUnit.Framework.Assert.IsTrue(m_tc.SupportsTintPercent3);
				
				m_tc.m_colorType = ColorBar.EPatchType.GRAYSOLID;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent3);
				
				m_tc.m_colorType = ColorBar.EPatchType.MAGIC;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent3);
				
				m_tc.m_colorType = ColorBar.EPatchType.MAX;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent3);
				
				m_tc.m_colorType = ColorBar.EPatchType.NOT_USED;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent3);
				
				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINT;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent3);
				
				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINTTINT;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent3);
				
				m_tc.m_colorType = ColorBar.EPatchType.PAPER;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent3);
				
				m_tc.m_colorType = ColorBar.EPatchType.SOLID;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsTintPercent3);
			}

            [NUnit.Framework.Test]
			public void testColor1_badType()
			{
				// Any non-null child works; the test checks access rules, not the child's
				// contents.
				TargetColor tc = new TargetColor("nick", "nolte", ColorBar.EPatchType.SOLID);
				m_tc.m_color1 = tc;

				// SOLID and PAPER must both refuse slot 1, even though the field is set.
				m_tc.m_colorType = ColorBar.EPatchType.SOLID;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsColor1);
				try
				{
					tc = m_tc.Color1;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}

				m_tc.m_colorType = ColorBar.EPatchType.PAPER;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsColor1);
				try
				{
					tc = m_tc.Color1;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}
			}

            [NUnit.Framework.Test]
			public void testColor1_goodType()
			{
				// The four composite types must hand back the very same child instance.
				TargetColor tc = new TargetColor("nick", "nolte", ColorBar.EPatchType.SOLID);
				m_tc.m_color1 = tc;

				m_tc.m_colorType = ColorBar.EPatchType.TINT;
                NUnit.Framework.Assert.IsTrue(m_tc.SupportsColor1);
                NUnit.Framework.Assert.AreSame(tc, m_tc.Color1);

				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINT;
                NUnit.Framework.Assert.IsTrue(m_tc.SupportsColor1);
                NUnit.Framework.Assert.AreSame(tc, m_tc.Color1);

				m_tc.m_colorType = ColorBar.EPatchType.GRAYTINT;
                NUnit.Framework.Assert.IsTrue(m_tc.SupportsColor1);
                NUnit.Framework.Assert.AreSame(tc, m_tc.Color1);

				m_tc.m_colorType = ColorBar.EPatchType.GRAYSOLID;
                NUnit.Framework.Assert.IsTrue(m_tc.SupportsColor1);
                NUnit.Framework.Assert.AreSame(tc, m_tc.Color1);
			}

            [NUnit.Framework.Test]
			public void testColor2_badType()
			{
				// Slot 2 must be refused by SOLID, TINT and PAPER.
				TargetColor tc = new TargetColor("nick", "nolte", ColorBar.EPatchType.SOLID);
				m_tc.m_color2 = tc;

				m_tc.m_colorType = ColorBar.EPatchType.SOLID;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsColor2);
				try
				{
					tc = m_tc.Color2;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}

				m_tc.m_colorType = ColorBar.EPatchType.TINT;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsColor2);
				try
				{
					tc = m_tc.Color2;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}

				m_tc.m_colorType = ColorBar.EPatchType.PAPER;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsColor2);
				try
				{
					tc = m_tc.Color2;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}
			}

            [NUnit.Framework.Test]
			public void testColor2_goodType()
			{
				// OVERPRINT, GRAYTINT and GRAYSOLID must expose slot 2.
				TargetColor tc = new TargetColor("nick", "nolte", ColorBar.EPatchType.SOLID);
				m_tc.m_color2 = tc;

				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINT;
                NUnit.Framework.Assert.IsTrue(m_tc.SupportsColor2);
                NUnit.Framework.Assert.AreSame(tc, m_tc.Color2);

				m_tc.m_colorType = ColorBar.EPatchType.GRAYTINT;
                NUnit.Framework.Assert.IsTrue(m_tc.SupportsColor2);
                NUnit.Framework.Assert.AreSame(tc, m_tc.Color2);

				m_tc.m_colorType = ColorBar.EPatchType.GRAYSOLID;
                NUnit.Framework.Assert.IsTrue(m_tc.SupportsColor2);
                NUnit.Framework.Assert.AreSame(tc, m_tc.Color2);
			}

            [NUnit.Framework.Test]
			public void testColor3_badType()
			{
				// Slot 3 must be refused by every type without a third ink, OVERPRINT included.
				TargetColor tc = new TargetColor("nick", "nolte", ColorBar.EPatchType.SOLID);
				m_tc.m_color3 = tc;

				m_tc.m_colorType = ColorBar.EPatchType.SOLID;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsColor3);
				try
				{
					tc = m_tc.Color3;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}

				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINT;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsColor3);
				try
				{
					tc = m_tc.Color3;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}

				m_tc.m_colorType = ColorBar.EPatchType.TINT;
                NUnit.Framework.Assert.IsFalse(m_tc.SupportsColor3);
				try
				{
					tc = m_tc.Color3;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}

				m_tc.m_colorType = ColorBar.EPatchType.PAPER;
				NUnit.Framework.Assert.IsFalse(m_tc.SupportsColor3);
				try
				{
					tc = m_tc.Color3;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}
			}

            [NUnit.Framework.Test]
			public void testColor3_goodType()
			{
				// Only the two three-ink types expose slot 3.
				TargetColor tc = new TargetColor("nick", "nolte", ColorBar.EPatchType.SOLID);
				m_tc.m_color3 = tc;

				m_tc.m_colorType = ColorBar.EPatchType.GRAYTINT;
                NUnit.Framework.Assert.IsTrue(m_tc.SupportsColor3);
                NUnit.Framework.Assert.AreSame(tc, m_tc.Color3);

				m_tc.m_colorType = ColorBar.EPatchType.GRAYSOLID;
                NUnit.Framework.Assert.IsTrue(m_tc.SupportsColor3);
                NUnit.Framework.Assert.AreSame(tc, m_tc.Color3);
			}

            [NUnit.Framework.Test]
			public void testColorData_badType()
			{
                // The data is stored directly so that only the type guard is under test.
                ColorData cd = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
				m_tc.m_colorData = cd;

                // try Tint color type
				m_tc.m_colorType = ColorBar.EPatchType.TINT;
				// For each composite type, both the getter and the setter must throw.
				try
				{
					cd = m_tc.ColorData;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}
				try
				{
					m_tc.ColorData = cd;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}

                // try Overprint color type
				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINT;
				try
				{
					cd = m_tc.ColorData;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}
				try
				{
					m_tc.ColorData = cd;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}

                // try gray tint color type
				m_tc.m_colorType = ColorBar.EPatchType.GRAYTINT;
				try
				{
					cd = m_tc.ColorData;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}
				try
				{
					m_tc.ColorData = cd;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}

                // try gray solid color type
				m_tc.m_colorType = ColorBar.EPatchType.GRAYSOLID;
				try
				{
					cd = m_tc.ColorData;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}
				try
				{
					m_tc.ColorData = cd;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (InvalidColorTypeException)
				{}
			}

            [NUnit.Framework.Test]
			public void testColorData_goodType()
			{
                // m_tc is SOLID from SetUp, so the setter is allowed.
                ColorData cd = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);

                // Solid color type
				m_tc.ColorData = cd;
                NUnit.Framework.Assert.AreSame(cd, m_tc.ColorData);

                // Paper color type
				m_tc.m_colorType = ColorBar.EPatchType.PAPER;
                NUnit.Framework.Assert.AreSame(cd, m_tc.ColorData);
			}

            [NUnit.Framework.Test]
			public void testColorGroupName()
			{
                // SetUp's group, set through the private constructor.
                NUnit.Framework.Assert.AreEqual("count", m_tc.ColorGroupName);
				try
				{
					// A null group is rejected and the previous value is kept.
					m_tc.ColorGroupName = null;
                	NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (ArgumentNullException)
				{}

				m_tc.ColorGroupName = "chocula";
                NUnit.Framework.Assert.AreEqual("chocula", m_tc.ColorGroupName);
                NUnit.Framework.Assert.AreEqual("chocula", m_tc.m_strColorGroupName);
			}

            [NUnit.Framework.Test]
			public void testColorName()
			{
                // SetUp's name.
                NUnit.Framework.Assert.AreEqual("chocula", m_tc.ColorName);
				try
				{
					// A null name is rejected and the previous value is kept.
					m_tc.ColorName = null;
                	NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (ArgumentNullException)
				{}

				m_tc.ColorName = "count";
                NUnit.Framework.Assert.AreEqual("count", m_tc.ColorName);
                NUnit.Framework.Assert.AreEqual("count", m_tc.m_strColorName);
			}

            [NUnit.Framework.Test]
			public void testColorType()
			{
                // SetUp built a SOLID and nothing has changed it.
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, m_tc.ColorType);
			}

            [NUnit.Framework.Test]
			public void testCompareTo()
			{
				// Name and group are reversed between the two objects; the joined keys "az" and
				// "za" decide the order.
				TargetColor a = new TargetColor("a", "z", ColorBar.EPatchType.SOLID);
				TargetColor z = new TargetColor("z", "a", ColorBar.EPatchType.SOLID);

                NUnit.Framework.Assert.IsTrue((a.CompareTo(z) < 0));
                // A patch compares equal to itself.
                NUnit.Framework.Assert.IsTrue(a.CompareTo(a) == 0);
                NUnit.Framework.Assert.IsTrue((z.CompareTo(a) > 0));
			}

			/// <summary>
			/// NUnit's ExpectedException attribute passes the test only if this exception type
			/// escapes.
			/// </summary>
			[NUnit.Framework.Test, NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
			public void testCompareToNull()
			{
				// CompareTo throws ArgumentNullException for null.
				m_tc.CompareTo(null);
			}

            [NUnit.Framework.Test, NUnit.Framework.ExpectedException(typeof(ArgumentException))]
			public void testCompareToWrongObject()
			{
				// A string is rejected through the cast-and-rethrow path.
				m_tc.CompareTo("C$");
			}

            [NUnit.Framework.Test]
			public void testConstructor()
			{
                // PAPER built with the private constructor, to check its defaults before any
                // builder step.
                TargetColor tc = new TargetColor("judy", "judge", ColorBar.EPatchType.PAPER);

                NUnit.Framework.Assert.AreEqual("judy", tc.m_strColorName);
                NUnit.Framework.Assert.AreEqual("judge", tc.m_strColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.PAPER, tc.m_colorType);
                NUnit.Framework.Assert.IsNull(tc.m_colorData);
                NUnit.Framework.Assert.IsNull(tc.m_color1);
                NUnit.Framework.Assert.IsNull(tc.m_color2);
                NUnit.Framework.Assert.IsNull(tc.m_color3);
                // The percentages start at -1, the unassigned marker.
                NUnit.Framework.Assert.AreEqual(-1, tc.m_iPercent1);
                NUnit.Framework.Assert.AreEqual(-1, tc.m_iPercent2);
                NUnit.Framework.Assert.AreEqual(-1, tc.m_iPercent3);
            }

			[NUnit.Framework.Test, NUnit.Framework.ExpectedException(typeof(InvalidColorTypeException))]
			public void testConstructorBadType()
			{
				// MAGIC fails IsValidColorType before any name is stored.
				new TargetColor("Never", "SaidIt", ColorBar.EPatchType.MAGIC);
			}

			[NUnit.Framework.Test, NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
			public void testConstructorNullColorGroupName()
			{
				// The name is stored first, then the null group throws.
				new TargetColor("Never", null, ColorBar.EPatchType.SOLID);
			}

			[NUnit.Framework.Test, NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
			public void testConstructorNullColorName()
			{
				// A null name throws first, so the group is never reached.
				new TargetColor(null, "SaidIt", ColorBar.EPatchType.SOLID);
			}

            [NUnit.Framework.Test]
			public void testCreate3ColorOverprint()
			{
                // Three zero-filled data sets; the responses are supplied, so none is derived from
                // them.
                ColorData CD1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD2 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD3 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);

				// Explicit responses are stored exactly as given, including INVALID_RESPONSE for
				// the second child.
				TargetColor tc = TargetColor.Create3ColorOverprint("ColorGroupName", EDensityResponse.MAGENTA_RESPONSE,
					"Fresh", "Prince", CD1, EDensityResponse.CYAN_RESPONSE,
					"Jazzy", "Jeff", CD2, EDensityResponse.INVALID_RESPONSE,
					"Carlton", "Banks", CD3, EDensityResponse.YELLOW_RESPONSE);

                // The expected name comes from TargetColorNamer, so the test does not depend on
                // its exact format.
                NUnit.Framework.Assert.AreEqual(TargetColorNamer.CreateCombinedColorName(new[] { "Fresh", "Jazzy", "Carlton" }), tc.ColorName);
                NUnit.Framework.Assert.AreEqual("ColorGroupName", tc.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.GRAYSOLID, tc.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, tc.DensityResponse);

				TargetColor tcc1 = tc.Color1;
                NUnit.Framework.Assert.AreEqual("Fresh", tcc1.ColorName);
                NUnit.Framework.Assert.AreEqual("Prince", tcc1.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc1.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.CYAN_RESPONSE, tcc1.DensityResponse);
                // Each child holds the caller's data instance itself.
                NUnit.Framework.Assert.AreSame(CD1, tcc1.ColorData);

				TargetColor tcc2 = tc.Color2;
                NUnit.Framework.Assert.AreEqual("Jazzy", tcc2.ColorName);
                NUnit.Framework.Assert.AreEqual("Jeff", tcc2.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc2.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.INVALID_RESPONSE, tcc2.DensityResponse);
                NUnit.Framework.Assert.AreSame(CD2, tcc2.ColorData);

				TargetColor tcc3 = tc.Color3;
                NUnit.Framework.Assert.AreEqual("Carlton", tcc3.ColorName);
                NUnit.Framework.Assert.AreEqual("Banks", tcc3.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc3.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.YELLOW_RESPONSE, tcc3.DensityResponse);
                NUnit.Framework.Assert.AreSame(CD3, tcc3.ColorData);
			}

            [NUnit.Framework.Test]
			public void testCreate3ColorOverprintWithoutDensityResponses()
			{
				// Responses derived from the three reflectance tables, in the order yellow,
				// magenta, cyan.
				TargetColor tc = TargetColor.Create3ColorOverprint("ColorGroupName",
					"Fresh", "Prince", _yellowColor,
					"Jazzy", "Jeff", _magentaColor,
					"Carlton", "Banks", _cyanColor);

				NUnit.Framework.Assert.AreEqual(TargetColorNamer.CreateCombinedColorName(new[] { "Fresh", "Jazzy", "Carlton" }), tc.ColorName);
				NUnit.Framework.Assert.AreEqual("ColorGroupName", tc.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.GRAYSOLID, tc.ColorType);
				// The combined three-ink patch is expected to classify like its first ink here,
				// YELLOW_RESPONSE.
				NUnit.Framework.Assert.AreEqual(EDensityResponse.YELLOW_RESPONSE, tc.DensityResponse);

				TargetColor tcc1 = tc.Color1;
				NUnit.Framework.Assert.AreEqual("Fresh", tcc1.ColorName);
				NUnit.Framework.Assert.AreEqual("Prince", tcc1.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc1.ColorType);
				// Each child's response comes from its own table.
				NUnit.Framework.Assert.AreEqual(EDensityResponse.YELLOW_RESPONSE, tcc1.DensityResponse);
                NUnit.Framework.Assert.AreSame(_yellowColor, tcc1.ColorData);

				TargetColor tcc2 = tc.Color2;
				NUnit.Framework.Assert.AreEqual("Jazzy", tcc2.ColorName);
				NUnit.Framework.Assert.AreEqual("Jeff", tcc2.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc2.ColorType);
				NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, tcc2.DensityResponse);
                NUnit.Framework.Assert.AreSame(_magentaColor, tcc2.ColorData);

				TargetColor tcc3 = tc.Color3;
				NUnit.Framework.Assert.AreEqual("Carlton", tcc3.ColorName);
				NUnit.Framework.Assert.AreEqual("Banks", tcc3.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc3.ColorType);
				NUnit.Framework.Assert.AreEqual(EDensityResponse.CYAN_RESPONSE, tcc3.DensityResponse);
                NUnit.Framework.Assert.AreSame(_cyanColor, tcc3.ColorData);
			}

            [NUnit.Framework.Test]
			public void testCreateDefaultPaper()
			{
				// The constant source used by CreateDefaultPaper, read again to compare contents.
				ColorData cd = ATSIIConstants.GetDefaultPaperColorData(EIllumObs.D50_2, EDensityStatus.STATUS_M);

                TargetColor tc = TargetColor.CreateDefaultPaper(EIllumObs.D50_2, EDensityStatus.STATUS_M);

                NUnit.Framework.Assert.AreEqual("Paper", tc.ColorName);
				NUnit.Framework.Assert.AreEqual("DefaultPaperLibrary", tc.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.PAPER, tc.ColorType);
                // Compared by equality, not identity, since the builder may hold a different
                // instance.
                NUnit.Framework.Assert.AreEqual(cd, tc.ColorData);
			}

            [NUnit.Framework.Test]
            public void testCreateGrayBalance()
            {
                // Zero-filled data; with explicit responses, the contents never reach
                // ColorCombiner.
                ColorData cyanColorData = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData magentaColorData = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData yellowColorData = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);

                // Percentages 75, 20 and 5 are all within 0..100, and each is expected back from
                // its own TintPercent property.
                TargetColor gray = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", cyanColorData, 75, EDensityResponse.CYAN_RESPONSE,
                    "Jazzy", "Jeff", magentaColorData, 20, EDensityResponse.INVALID_RESPONSE,
                    "Carlton", "Banks", yellowColorData, 5, EDensityResponse.YELLOW_RESPONSE);
                NUnit.Framework.Assert.AreEqual(TargetColorNamer.CreateCombinedColorName(new []{"Fresh","Jazzy","Carlton"},new []{75,20,5}), gray.ColorName);
                NUnit.Framework.Assert.AreEqual("Banks", gray.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.GRAYTINT, gray.ColorType);
                // An explicit parent response replaces the INVALID_RESPONSE that the response-free
                // overloads set.
                NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, gray.DensityResponse);
                NUnit.Framework.Assert.AreEqual(75, gray.TintPercent1);
                NUnit.Framework.Assert.AreEqual(20, gray.TintPercent2);
                NUnit.Framework.Assert.AreEqual(5, gray.TintPercent3);

                TargetColor color1 = gray.Color1;
                NUnit.Framework.Assert.AreEqual("Fresh", color1.ColorName);
                NUnit.Framework.Assert.AreEqual("Prince", color1.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color1.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.CYAN_RESPONSE, color1.DensityResponse);
                NUnit.Framework.Assert.AreSame(cyanColorData, color1.ColorData);

                TargetColor color2 = gray.Color2;
                NUnit.Framework.Assert.AreEqual("Jazzy", color2.ColorName);
                NUnit.Framework.Assert.AreEqual("Jeff", color2.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color2.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.INVALID_RESPONSE, color2.DensityResponse);
                NUnit.Framework.Assert.AreSame(magentaColorData, color2.ColorData);

                TargetColor color3 = gray.Color3;
                NUnit.Framework.Assert.AreEqual("Carlton", color3.ColorName);
                NUnit.Framework.Assert.AreEqual("Banks", color3.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color3.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.YELLOW_RESPONSE, color3.DensityResponse);
                NUnit.Framework.Assert.AreSame(yellowColorData, color3.ColorData);
            }

            [NUnit.Framework.Test]
            public void test_StandardTypes()
            {
                // The same three data sets serve every case below; only the standards change.
                ColorData cyanColorData = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData magentaColorData = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData yellowColorData = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);

                // Check CreateGrayBalance, if all colors are G7 then the combined color should be G7.
                TargetColor gray = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", cyanColorData, 75, EDensityResponse.CYAN_RESPONSE, EStandardType.G7,
                    "Jazzy", "Jeff", magentaColorData, 20, EDensityResponse.INVALID_RESPONSE, EStandardType.G7,
                    "Carlton", "Banks", yellowColorData, 5, EDensityResponse.YELLOW_RESPONSE, EStandardType.G7);
                // All three children are G7, so the derived parent standard is G7.
                NUnit.Framework.Assert.AreEqual(EStandardType.G7, gray.StandardType);

                // The standard type setter does not change a combined color
                gray.StandardType = EStandardType.ISO;
                // The parent's stored value changes, but the getter still derives G7 from the
                // children.
                NUnit.Framework.Assert.AreEqual(EStandardType.G7, gray.StandardType);

                // Check CreateGrayBalance, if all colors are ISO then the combined color should be ISO.
                gray = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", cyanColorData, 75, EDensityResponse.CYAN_RESPONSE, EStandardType.ISO,
                    "Jazzy", "Jeff", magentaColorData, 20, EDensityResponse.INVALID_RESPONSE, EStandardType.ISO,
                    "Carlton", "Banks", yellowColorData, 5, EDensityResponse.YELLOW_RESPONSE, EStandardType.ISO);
                // All three children are ISO, so the parent is ISO.
                NUnit.Framework.Assert.AreEqual(EStandardType.ISO, gray.StandardType);

                // Check CreateGrayBalance, if all colors are none, then the combined color should be none.
                gray = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", cyanColorData, 75, EDensityResponse.CYAN_RESPONSE, EStandardType.NONE,
                    "Jazzy", "Jeff", magentaColorData, 20, EDensityResponse.INVALID_RESPONSE, EStandardType.NONE,
                    "Carlton", "Banks", yellowColorData, 5, EDensityResponse.YELLOW_RESPONSE, EStandardType.NONE);
                // All NONE gives NONE, the same result as a mismatch.
                NUnit.Framework.Assert.AreEqual(EStandardType.NONE, gray.StandardType);

                // Check CreateGrayBalance, if the colors differ, then the combined color should be none.
                gray = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", cyanColorData, 75, EDensityResponse.CYAN_RESPONSE, EStandardType.ISO,
                    "Jazzy", "Jeff", magentaColorData, 20, EDensityResponse.INVALID_RESPONSE, EStandardType.ISO,
                    "Carlton", "Banks", yellowColorData, 5, EDensityResponse.YELLOW_RESPONSE, EStandardType.NONE);
                // ISO, ISO, NONE disagree, so the parent is NONE.
                NUnit.Framework.Assert.AreEqual(EStandardType.NONE, gray.StandardType);
                gray.Color3.StandardType = EStandardType.ISO;
                // After the third child becomes ISO, all three agree and the parent reads ISO
                // without being set.
                NUnit.Framework.Assert.AreEqual(EStandardType.ISO, gray.StandardType);

                // Check CreateSolid
                gray = TargetColor.CreateSolid("Name", "Group", cyanColorData, EDensityResponse.CYAN_RESPONSE, EStandardType.ISO);
                // SOLID is single-ink, so the value given to the builder is returned and the
                // setter below takes effect.
                NUnit.Framework.Assert.AreEqual(EStandardType.ISO, gray.StandardType);
                gray.StandardType = EStandardType.G7;
                NUnit.Framework.Assert.AreEqual(EStandardType.G7, gray.StandardType);
                gray.StandardType = EStandardType.NONE;
                NUnit.Framework.Assert.AreEqual(EStandardType.NONE, gray.StandardType);

                // Check CreatePaper
                gray = TargetColor.CreatePaper("Paper", "the paper group", cyanColorData, EDensityResponse.CYAN_RESPONSE, EStandardType.G7);
                // PAPER keeps its own standard, the same as a solid.
                NUnit.Framework.Assert.AreEqual(EStandardType.G7, gray.StandardType);
                gray.StandardType = EStandardType.ISO;
                NUnit.Framework.Assert.AreEqual(EStandardType.ISO, gray.StandardType);
                gray.StandardType = EStandardType.NONE;
                NUnit.Framework.Assert.AreEqual(EStandardType.NONE, gray.StandardType);

                // Check CreateTint
                gray = TargetColor.CreateTint("Color Name", "group stuff", cyanColorData, 75, EDensityResponse.CYAN_RESPONSE, EStandardType.ISO);
                // TINT is not in the multi-ink set, so its own standard is returned even though
                // its child stays NONE.
                NUnit.Framework.Assert.AreEqual(EStandardType.ISO, gray.StandardType);
                gray.StandardType = EStandardType.G7;
                NUnit.Framework.Assert.AreEqual(EStandardType.G7, gray.StandardType);
                gray.StandardType = EStandardType.NONE;
                NUnit.Framework.Assert.AreEqual(EStandardType.NONE, gray.StandardType);
            }

            [NUnit.Framework.Test]
            public void testCreateGrayBalance_WithStandardTypes()
            {
                ColorData cyanColorData = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData magentaColorData = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData yellowColorData = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);

                TargetColor gray = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", cyanColorData, 75, EDensityResponse.CYAN_RESPONSE, EStandardType.G7,
                    "Jazzy", "Jeff", magentaColorData, 20, EDensityResponse.INVALID_RESPONSE, EStandardType.NONE,
                    "Carlton", "Banks", yellowColorData, 5, EDensityResponse.YELLOW_RESPONSE, EStandardType.G7);
                // Explicit responses plus mixed standards G7, NONE, G7.
                NUnit.Framework.Assert.AreEqual(TargetColorNamer.CreateCombinedColorName(new[] { "Fresh", "Jazzy", "Carlton" }, new[] { 75, 20, 5 }), gray.ColorName);
                NUnit.Framework.Assert.AreEqual("Banks", gray.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.GRAYTINT, gray.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, gray.DensityResponse);
                NUnit.Framework.Assert.AreEqual(75, gray.TintPercent1);
                NUnit.Framework.Assert.AreEqual(20, gray.TintPercent2);
                NUnit.Framework.Assert.AreEqual(5, gray.TintPercent3);
                // The NONE child makes the parent NONE, even though two children are G7.
                NUnit.Framework.Assert.AreEqual(EStandardType.NONE, gray.StandardType);

                TargetColor color1 = gray.Color1;
                NUnit.Framework.Assert.AreEqual("Fresh", color1.ColorName);
                NUnit.Framework.Assert.AreEqual("Prince", color1.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color1.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.CYAN_RESPONSE, color1.DensityResponse);
                NUnit.Framework.Assert.AreSame(cyanColorData, color1.ColorData);
                // Each child keeps exactly the standard it was given.
                NUnit.Framework.Assert.AreEqual(EStandardType.G7, color1.StandardType);

                TargetColor color2 = gray.Color2;
                NUnit.Framework.Assert.AreEqual("Jazzy", color2.ColorName);
                NUnit.Framework.Assert.AreEqual("Jeff", color2.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color2.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.INVALID_RESPONSE, color2.DensityResponse);
                NUnit.Framework.Assert.AreSame(magentaColorData, color2.ColorData);
                NUnit.Framework.Assert.AreEqual(EStandardType.NONE, color2.StandardType);

                TargetColor color3 = gray.Color3;
                NUnit.Framework.Assert.AreEqual("Carlton", color3.ColorName);
                NUnit.Framework.Assert.AreEqual("Banks", color3.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color3.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.YELLOW_RESPONSE, color3.DensityResponse);
                NUnit.Framework.Assert.AreSame(yellowColorData, color3.ColorData);
                NUnit.Framework.Assert.AreEqual(EStandardType.G7, color3.StandardType);
            }

            [NUnit.Framework.Test]
			public void testCreateGrayBalanceWithoutDensityResponses()
			{
                // No responses are given. The parent becomes INVALID_RESPONSE and each child is
                // classified from its table.
                TargetColor gray = TargetColor.CreateGrayBalance("Banks",
                    "Fresh", "Prince", _magentaColor, 75,
                    "Jazzy", "Jeff", _cyanColor, 20,
                    "Carlton", "Banks", _yellowColor, 5);
                NUnit.Framework.Assert.AreEqual(TargetColorNamer.CreateCombinedColorName(new[] { "Fresh", "Jazzy", "Carlton" }, new[] { 75, 20, 5 }), gray.ColorName);
                NUnit.Framework.Assert.AreEqual("Banks", gray.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.GRAYTINT, gray.ColorType);
                // The combined gray patch is never classified by this overload.
                NUnit.Framework.Assert.AreEqual(EDensityResponse.INVALID_RESPONSE, gray.DensityResponse);
                NUnit.Framework.Assert.AreEqual(75, gray.TintPercent1);
                NUnit.Framework.Assert.AreEqual(20, gray.TintPercent2);
                NUnit.Framework.Assert.AreEqual(5, gray.TintPercent3);

                TargetColor color1 = gray.Color1;
                NUnit.Framework.Assert.AreEqual("Fresh", color1.ColorName);
                NUnit.Framework.Assert.AreEqual("Prince", color1.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color1.ColorType);
                // The first child holds the magenta table, so it is expected to get
                // MAGENTA_RESPONSE.
                NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, color1.DensityResponse);
                NUnit.Framework.Assert.AreSame(_magentaColor, color1.ColorData);

                TargetColor color2 = gray.Color2;
                NUnit.Framework.Assert.AreEqual("Jazzy", color2.ColorName);
                NUnit.Framework.Assert.AreEqual("Jeff", color2.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color2.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.CYAN_RESPONSE, color2.DensityResponse);
                NUnit.Framework.Assert.AreSame(_cyanColor, color2.ColorData);

                TargetColor color3 = gray.Color3;
                NUnit.Framework.Assert.AreEqual("Carlton", color3.ColorName);
                NUnit.Framework.Assert.AreEqual("Banks", color3.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color3.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.YELLOW_RESPONSE, color3.DensityResponse);
                NUnit.Framework.Assert.AreSame(_yellowColor, color3.ColorData);
			}

            [NUnit.Framework.Test]
            public void testCreateGrayBalanceWithoutDensityResponses_withStandardTypes()
            {
                // Response-free overload with standards NONE, G7, G7; the children still get
                // derived responses.
                TargetColor gray = TargetColor.CreateGrayBalance("Banks",
                    "Fresh", "Prince", _magentaColor, 75, EStandardType.NONE,
                    "Jazzy", "Jeff", _cyanColor, 20, EStandardType.G7,
                    "Carlton", "Banks", _yellowColor, 5, EStandardType.G7);
                NUnit.Framework.Assert.AreEqual(TargetColorNamer.CreateCombinedColorName(new[] { "Fresh", "Jazzy", "Carlton" }, new[] { 75, 20, 5 }), gray.ColorName);
                NUnit.Framework.Assert.AreEqual("Banks", gray.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.GRAYTINT, gray.ColorType);
                // The parent response stays INVALID_RESPONSE, as in the overload without
                // standards.
                NUnit.Framework.Assert.AreEqual(EDensityResponse.INVALID_RESPONSE, gray.DensityResponse);
                NUnit.Framework.Assert.AreEqual(75, gray.TintPercent1);
                NUnit.Framework.Assert.AreEqual(20, gray.TintPercent2);
                NUnit.Framework.Assert.AreEqual(5, gray.TintPercent3);

                TargetColor color1 = gray.Color1;
                NUnit.Framework.Assert.AreEqual("Fresh", color1.ColorName);
                NUnit.Framework.Assert.AreEqual("Prince", color1.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color1.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, color1.DensityResponse);
                NUnit.Framework.Assert.AreSame(_magentaColor, color1.ColorData);
                // Standards are assigned after the derived responses and do not affect them.
                NUnit.Framework.Assert.AreEqual(EStandardType.NONE, color1.StandardType);

                TargetColor color2 = gray.Color2;
                NUnit.Framework.Assert.AreEqual("Jazzy", color2.ColorName);
                NUnit.Framework.Assert.AreEqual("Jeff", color2.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color2.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.CYAN_RESPONSE, color2.DensityResponse);
                NUnit.Framework.Assert.AreSame(_cyanColor, color2.ColorData);
                NUnit.Framework.Assert.AreEqual(EStandardType.G7, color2.StandardType);

                TargetColor color3 = gray.Color3;
                NUnit.Framework.Assert.AreEqual("Carlton", color3.ColorName);
                NUnit.Framework.Assert.AreEqual("Banks", color3.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, color3.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.YELLOW_RESPONSE, color3.DensityResponse);
                NUnit.Framework.Assert.AreSame(_yellowColor, color3.ColorData);
                NUnit.Framework.Assert.AreEqual(EStandardType.G7, color3.StandardType);
            }

            [NUnit.Framework.Test]
			public void testCreateOverprint()
			{
                ColorData CD1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD2 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);

				// Explicit responses for the overprint and both inks, stored unchanged.
				TargetColor tc = TargetColor.CreateOverprint("ColorGroupName", EDensityResponse.MAGENTA_RESPONSE,
					"Fresh", "Prince", CD1, EDensityResponse.CYAN_RESPONSE,
					"Jazzy", "Jeff", CD2, EDensityResponse.INVALID_RESPONSE);

                NUnit.Framework.Assert.AreEqual(TargetColorNamer.CreateCombinedColorName(new[] { "Fresh", "Jazzy" }), tc.ColorName);
                NUnit.Framework.Assert.AreEqual("ColorGroupName", tc.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, tc.DensityResponse);
                // Two inks give OVERPRINT, which exposes slots 1 and 2 only.
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.OVERPRINT, tc.ColorType);

				TargetColor tcc1 = tc.Color1;
                NUnit.Framework.Assert.AreEqual("Fresh", tcc1.ColorName);
                NUnit.Framework.Assert.AreEqual("Prince", tcc1.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc1.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.CYAN_RESPONSE, tcc1.DensityResponse);
                NUnit.Framework.Assert.AreSame(CD1, tcc1.ColorData);

				TargetColor tcc2 = tc.Color2;
                NUnit.Framework.Assert.AreEqual("Jazzy", tcc2.ColorName);
                NUnit.Framework.Assert.AreEqual("Jeff", tcc2.ColorGroupName);
                NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc2.ColorType);
                NUnit.Framework.Assert.AreEqual(EDensityResponse.INVALID_RESPONSE, tcc2.DensityResponse);
                NUnit.Framework.Assert.AreSame(CD2, tcc2.ColorData);
			}

            [NUnit.Framework.Test]
			public void testCreateOverprintNoDensityResponse()
			{
				// Responses derived from the magenta and cyan tables; the overprint itself is
				// expected to classify as MAGENTA_RESPONSE.
				TargetColor tc = TargetColor.CreateOverprint("ColorGroupName",
					"Fresh", "Prince", _magentaColor,
					"Jazzy", "Jeff", _cyanColor);

				NUnit.Framework.Assert.AreEqual(TargetColorNamer.CreateCombinedColorName(new[] { "Fresh", "Jazzy" }), tc.ColorName);
				NUnit.Framework.Assert.AreEqual("ColorGroupName", tc.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, tc.DensityResponse);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.OVERPRINT, tc.ColorType);

				TargetColor tcc1 = tc.Color1;
				NUnit.Framework.Assert.AreEqual("Fresh", tcc1.ColorName);
				NUnit.Framework.Assert.AreEqual("Prince", tcc1.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc1.ColorType);
				NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, tcc1.DensityResponse);
                NUnit.Framework.Assert.AreSame(_magentaColor, tcc1.ColorData);

				TargetColor tcc2 = tc.Color2;
				NUnit.Framework.Assert.AreEqual("Jazzy", tcc2.ColorName);
				NUnit.Framework.Assert.AreEqual("Jeff", tcc2.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc2.ColorType);
				NUnit.Framework.Assert.AreEqual(EDensityResponse.CYAN_RESPONSE, tcc2.DensityResponse);
                NUnit.Framework.Assert.AreSame(_cyanColor, tcc2.ColorData);
			}

            [NUnit.Framework.Test]
			public void testCreatePaper()
			{
                ColorData cd = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
				// Paper with an explicit response; only name, group, type and data identity are
				// checked.
				TargetColor tc = TargetColor.CreatePaper("Easy", "E", cd, EDensityResponse.MAGENTA_RESPONSE);

                NUnit.Framework.Assert.AreEqual("Easy", tc.ColorName);
				NUnit.Framework.Assert.AreEqual("E", tc.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.PAPER, tc.ColorType);
                NUnit.Framework.Assert.AreSame(cd, tc.ColorData);
			}

            [NUnit.Framework.Test]
			public void testCreatePaperNoDensityResponse()
			{
				// Paper built from the default paper's data without a response, so
				// INVALID_RESPONSE is expected.
				TargetColor tc = TargetColor.CreatePaper("Easy", "E",
					_paperColor);

				NUnit.Framework.Assert.AreEqual("Easy", tc.ColorName);
				NUnit.Framework.Assert.AreEqual("E", tc.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.PAPER, tc.ColorType);
                NUnit.Framework.Assert.AreSame(_paperColor, tc.ColorData);
				NUnit.Framework.Assert.AreEqual(EDensityResponse.INVALID_RESPONSE, tc.DensityResponse);
			}

            [NUnit.Framework.Test]
			public void testCreateSolid()
			{
                ColorData cd = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
				// Solid with explicit response and standard; the data must be kept by reference.
				TargetColor tc = TargetColor.CreateSolid("Easy", "E", cd, EDensityResponse.MAGENTA_RESPONSE, EStandardType.NONE);

                NUnit.Framework.Assert.AreEqual("Easy", tc.ColorName);
				NUnit.Framework.Assert.AreEqual("E", tc.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tc.ColorType);
                NUnit.Framework.Assert.AreSame(cd, tc.ColorData);
			}

            [NUnit.Framework.Test]
			public void testCreateSolidNoDensityResponse()
			{
				// Derived response; the yellow table is expected to give YELLOW_RESPONSE.
				TargetColor tc = TargetColor.CreateSolid("Easy", "E",
					_yellowColor);

				NUnit.Framework.Assert.AreEqual("Easy", tc.ColorName);
				NUnit.Framework.Assert.AreEqual("E", tc.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tc.ColorType);
                NUnit.Framework.Assert.AreSame(_yellowColor, tc.ColorData);
				NUnit.Framework.Assert.AreEqual(EDensityResponse.YELLOW_RESPONSE, tc.DensityResponse);
			}

            [NUnit.Framework.Test]
			public void testCreateTint()
			{
                ColorData cd = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
				// One explicit response goes to both the tint and its child, as the two CYAN
				// asserts show.
				TargetColor tc = TargetColor.CreateTint("Fresh", "Prince", cd,
					50, EDensityResponse.CYAN_RESPONSE);
				string[] astrColorName = {"Fresh"};
				NUnit.Framework.Assert.AreEqual(TargetColorNamer.CreateCombinedColorName(astrColorName, new []{50}), tc.ColorName);
				NUnit.Framework.Assert.AreEqual("Prince", tc.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.TINT, tc.ColorType);
				NUnit.Framework.Assert.AreEqual(50, tc.TintPercent1);
				NUnit.Framework.Assert.AreEqual(EDensityResponse.CYAN_RESPONSE, tc.DensityResponse);

				TargetColor tcc1 = tc.Color1;
				NUnit.Framework.Assert.AreEqual("Fresh", tcc1.ColorName);
				NUnit.Framework.Assert.AreEqual("Prince", tcc1.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc1.ColorType);
				NUnit.Framework.Assert.AreEqual(EDensityResponse.CYAN_RESPONSE, tcc1.DensityResponse);
                NUnit.Framework.Assert.AreSame(cd, tcc1.ColorData);
			}

            [NUnit.Framework.Test]
			public void testCreateTintNoDensityResponse()
			{
				// Derived responses for a 50 percent tint of the magenta table; the tint and its
				// child are both expected to give MAGENTA_RESPONSE.
				TargetColor tc = TargetColor.CreateTint("Fresh", "Prince", _magentaColor, 50);

				string[] astrColorName = {"Fresh"};
				NUnit.Framework.Assert.AreEqual(TargetColorNamer.CreateCombinedColorName(astrColorName,new []{50}), tc.ColorName);
				NUnit.Framework.Assert.AreEqual("Prince", tc.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.TINT, tc.ColorType);
				NUnit.Framework.Assert.AreEqual(50, tc.TintPercent1);
				NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, tc.DensityResponse);

				TargetColor tcc1 = tc.Color1;
				NUnit.Framework.Assert.AreEqual("Fresh", tcc1.ColorName);
				NUnit.Framework.Assert.AreEqual("Prince", tcc1.ColorGroupName);
				NUnit.Framework.Assert.AreEqual(ColorBar.EPatchType.SOLID, tcc1.ColorType);
				NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, tcc1.DensityResponse);
                NUnit.Framework.Assert.AreSame(_magentaColor, tcc1.ColorData);
			}

            [NUnit.Framework.Test]
			public void testDensityResponse()
			{
				// Writing the field and reading the property, then the reverse, shows plain
				// storage in both directions.
				m_tc.m_eDensityResponse = EDensityResponse.CYAN_RESPONSE;
				NUnit.Framework.Assert.AreEqual(EDensityResponse.CYAN_RESPONSE, m_tc.DensityResponse);

				m_tc.DensityResponse = EDensityResponse.MAGENTA_RESPONSE;
				NUnit.Framework.Assert.AreEqual(EDensityResponse.MAGENTA_RESPONSE, m_tc.m_eDensityResponse);
			}

            [NUnit.Framework.Test]
			public void testGetColor()
			{
                // The same zero-filled data is used for every type. The test only requires a
                // non-null display color, not a particular value.
                ColorData cd = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);

				TargetColor tc = TargetColor.CreateSolid("Easy", "E", cd, EDensityResponse.MAGENTA_RESPONSE, EStandardType.NONE);
				NUnit.Framework.Assert.IsNotNull(tc.GetColor());

				tc = TargetColor.CreatePaper("Easy", "E", cd, EDensityResponse.MAGENTA_RESPONSE);
				NUnit.Framework.Assert.IsNotNull(tc.GetColor());

				tc = TargetColor.CreateTint("Easy", "E", cd, 50, EDensityResponse.MAGENTA_RESPONSE);
				NUnit.Framework.Assert.IsNotNull(tc.GetColor());

				// An overprint may use one data instance for both inks; its name comes from "Easy"
				// and "A".
				tc = TargetColor.CreateOverprint("E", EDensityResponse.VISUAL_RESPONSE, "Easy", "E", cd, EDensityResponse.VISUAL_RESPONSE, "A", "Easy", cd, EDensityResponse.MAGENTA_RESPONSE);
				NUnit.Framework.Assert.IsNotNull(tc.GetColor());

				tc = TargetColor.Create3ColorOverprint("E", EDensityResponse.VISUAL_RESPONSE, "Easy", "E", cd, EDensityResponse.VISUAL_RESPONSE, "A", "Easy", cd, EDensityResponse.MAGENTA_RESPONSE, "B", "Easy", cd, EDensityResponse.VISUAL_RESPONSE);
				NUnit.Framework.Assert.IsNotNull(tc.GetColor());

				tc = TargetColor.CreateGrayBalance("E", EDensityResponse.VISUAL_RESPONSE, "Easy", "E", cd, 20, EDensityResponse.VISUAL_RESPONSE, "A", "Easy", cd, 70, EDensityResponse.MAGENTA_RESPONSE, "B", "Easy", cd, 10, EDensityResponse.VISUAL_RESPONSE);
				NUnit.Framework.Assert.IsNotNull(tc.GetColor());
			}

            [NUnit.Framework.Test]
			public void testGetColorGroupName()
			{
                NUnit.Framework.Assert.AreEqual("count", m_tc.GetColorGroupName());
				try
				{
					m_tc.ColorGroupName = null;
	                NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (ArgumentNullException)
				{}

				m_tc.ColorGroupName = "chocula";
                NUnit.Framework.Assert.AreEqual("chocula", m_tc.GetColorGroupName());
                NUnit.Framework.Assert.AreEqual("chocula", m_tc.m_strColorGroupName);
			}

            [NUnit.Framework.Test]
			public void testGetColorName()
			{
                NUnit.Framework.Assert.AreEqual("chocula", m_tc.GetColorName());
				try
				{
					m_tc.ColorName = null;
                	NUnit.Framework.Assert.Fail("should have thrown");
				}
				catch (ArgumentNullException)
				{}

				m_tc.ColorName = "count";
                NUnit.Framework.Assert.AreEqual("count", m_tc.GetColorName());
                NUnit.Framework.Assert.AreEqual("count", m_tc.m_strColorName);
			}

            [NUnit.Framework.Test]
			public void testGetCombinedColor()
			{
				double[][] arrReflectance = new double[3][];
				arrReflectance[0] = _cyanColor.GetRefls();
				arrReflectance[1] = _magentaColor.GetRefls();
				arrReflectance[2] = _yellowColor.GetRefls();

				// Gray patch with percentages 50, 10 and 40 and explicit responses; only the
				// combined color is checked.
				TargetColor target = TargetColor.CreateGrayBalance("gray", EDensityResponse.CYAN_RESPONSE,
					"over", "print", _cyanColor, 50, EDensityResponse.CYAN_RESPONSE,
					"print", "print", _magentaColor, 10, EDensityResponse.CYAN_RESPONSE,
					"again", "print", _yellowColor, 40, EDensityResponse.CYAN_RESPONSE);

				// A combiner built directly with the same settings the patch would choose.
				// GetCombinedColor must give an equal result.
				ColorCombiner cc = new ColorCombiner(target, m_tcPaper, EIllumObs.D50_2,
					EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
				NUnit.Framework.Assert.AreEqual(cc.GetCombinedColorData(), target.GetCombinedColor(m_tcPaper));
			}

            [NUnit.Framework.Test]
			public void testGetDensityStatus()
			{
				// Calls the private GetDensityStatus from the nested fixture. Empty names are
				// accepted because only null is rejected.
				TargetColor tc = TargetColor.CreateSolid("", "", _cyanColor);
                NUnit.Framework.Assert.AreEqual(_cyanColor.GetDensityStatus(), tc.GetDensityStatus());

                // Paper reads its own data's status.
                NUnit.Framework.Assert.AreEqual(m_tcPaper.ColorData.GetDensityStatus(), m_tcPaper.GetDensityStatus());

				tc = TargetColor.CreateTint("color", "group", _cyanColor, 50);
                NUnit.Framework.Assert.AreEqual(_cyanColor.GetDensityStatus(), tc.GetDensityStatus());

				// Every composite reports the cyan table's status because cyan is always passed
				// first, and the first child decides.
				tc = TargetColor.CreateOverprint("", "", "", _cyanColor, "", "", _magentaColor);
                NUnit.Framework.Assert.AreEqual(_cyanColor.GetDensityStatus(), tc.GetDensityStatus());

				tc = TargetColor.Create3ColorOverprint("", "", "", _cyanColor, "", "", _magentaColor, "", "", _yellowColor);
                NUnit.Framework.Assert.AreEqual(_cyanColor.GetDensityStatus(), tc.GetDensityStatus());

				tc = TargetColor.CreateGrayBalance("", "", "", _cyanColor, 50, "", "", _magentaColor, 50, "", "", _yellowColor, 50);
                NUnit.Framework.Assert.AreEqual(_cyanColor.GetDensityStatus(), tc.GetDensityStatus());
			}

            [NUnit.Framework.Test]
			public void testGetIllumObs()
			{
				// Same checks as testGetDensityStatus, for the illuminant/observer.
				TargetColor tc = TargetColor.CreateSolid("", "", _cyanColor);
                NUnit.Framework.Assert.AreEqual(_cyanColor.GetIllumOBS(), tc.GetIllumObs());

                NUnit.Framework.Assert.AreEqual(m_tcPaper.ColorData.GetIllumOBS(), m_tcPaper.GetIllumObs());

				tc = TargetColor.CreateTint("color", "group", _cyanColor, 50);
                NUnit.Framework.Assert.AreEqual(_cyanColor.GetIllumOBS(), tc.GetIllumObs());

				tc = TargetColor.CreateOverprint("", "", "", _cyanColor, "", "", _magentaColor);
                NUnit.Framework.Assert.AreEqual(_cyanColor.GetIllumOBS(), tc.GetIllumObs());

				tc = TargetColor.Create3ColorOverprint("", "", "", _cyanColor, "", "", _magentaColor, "", "", _yellowColor);
                NUnit.Framework.Assert.AreEqual(_cyanColor.GetIllumOBS(), tc.GetIllumObs());

				tc = TargetColor.CreateGrayBalance("", "", "", _cyanColor, 50, "", "", _magentaColor, 50, "", "", _yellowColor, 50);
                NUnit.Framework.Assert.AreEqual(_cyanColor.GetIllumOBS(), tc.GetIllumObs());
			}

            [NUnit.Framework.Test]
			public void testGetValidAttributeTypes_3coloroverprint()
			{
                ColorData CD1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD2 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD3 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
				// GRAYSOLID with no delta E calculation specified gives 10 attributes, the same as
				// SOLID.
				TargetColor tc = TargetColor.Create3ColorOverprint("ColorGroupName", EDensityResponse.MAGENTA_RESPONSE,
					"Fresh", "Prince", CD1, EDensityResponse.CYAN_RESPONSE,
					"Jazzy", "Jeff", CD2, EDensityResponse.INVALID_RESPONSE,
					"Carlton", "Banks", CD3, EDensityResponse.YELLOW_RESPONSE);

				ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.NONE));

                NUnit.Framework.Assert.AreEqual(10, arr.Count);

                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DENSITY));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_HUE_ERROR));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAYNESS));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_LAB));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CMC));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE94));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE2000));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_L));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_A));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_B));
			}

            [NUnit.Framework.Test]
			public void testGetValidAttributeTypes_graybalance()
			{
                ColorData CD1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD2 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD3 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                // GRAYTINT for a job that is not G7 gives 11 attributes: the G7 pair is skipped
                // whatever the tints.
                TargetColor tc = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", CD1, 75, EDensityResponse.CYAN_RESPONSE,
                    "Jazzy", "Jeff", CD2, 20, EDensityResponse.INVALID_RESPONSE,
                    "Carlton", "Banks", CD3, 5, EDensityResponse.YELLOW_RESPONSE);

				ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.NONE));

                NUnit.Framework.Assert.AreEqual(11, arr.Count);

                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CMC));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE94));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE2000));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_LAB));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_1));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_2));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_3));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_L));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_A));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_B));
			}

            [NUnit.Framework.Test]
            public void testGetValidAttributeTypes_graybalance_HighlightRange_G7Job()
            {
                ColorData CD1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD2 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD3 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                // Tints 50, 40, 40 under a G7 job are expected to match a G7 gray-balance check,
                // giving the 2 extra attributes for 13.
                TargetColor tc = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", CD1, 50, EDensityResponse.CYAN_RESPONSE,
                    "Jazzy", "Jeff", CD2, 40, EDensityResponse.INVALID_RESPONSE,
                    "Carlton", "Banks", CD3, 40, EDensityResponse.YELLOW_RESPONSE);

                ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.G7));

                NUnit.Framework.Assert.AreEqual(13, arr.Count);
                
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CMC));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE94));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE2000));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_LAB));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_1));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_2));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_3));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_L));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_A));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_B));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_G7_NEUTRAL_DENSITY));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_G7_DELTAE_AB));
            }

            [NUnit.Framework.Test]
            public void testGetValidAttributeTypes_graybalance_HighlightRange_notG7Job()
            {
                ColorData CD1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD2 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD3 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                // The same patch with jobStandardType NONE stays at 11, since both conditions must
                // hold.
                TargetColor tc = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", CD1, 50, EDensityResponse.CYAN_RESPONSE,
                    "Jazzy", "Jeff", CD2, 40, EDensityResponse.INVALID_RESPONSE,
                    "Carlton", "Banks", CD3, 40, EDensityResponse.YELLOW_RESPONSE);

                ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.NONE));

                NUnit.Framework.Assert.AreEqual(11, arr.Count);

                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CMC));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE94));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE2000));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_LAB));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_1));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_2));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_3));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_L));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_A));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_B));
            }

            [NUnit.Framework.Test]
            public void testGetValidAttributeTypes_graybalance_ShadowContrast_G7Job()
            {
                ColorData CD1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD2 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD3 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                // Tints 75, 66, 66 under a G7 job are expected to give 13.
                TargetColor tc = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", CD1, 75, EDensityResponse.CYAN_RESPONSE,
                    "Jazzy", "Jeff", CD2, 66, EDensityResponse.INVALID_RESPONSE,
                    "Carlton", "Banks", CD3, 66, EDensityResponse.YELLOW_RESPONSE);

                ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.G7));

                NUnit.Framework.Assert.AreEqual(13, arr.Count);

                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CMC));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE94));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE2000));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_LAB));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_1));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_2));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_3));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_L));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_A));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_B));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_G7_NEUTRAL_DENSITY));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_G7_DELTAE_AB));
            }

            [NUnit.Framework.Test]
            public void testGetValidAttributeTypes_graybalance_ShadowContrast_notG7Job()
            {
                ColorData CD1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD2 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD3 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                // The same patch under a job that is not G7 gives 11.
                TargetColor tc = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", CD1, 75, EDensityResponse.CYAN_RESPONSE,
                    "Jazzy", "Jeff", CD2, 66, EDensityResponse.INVALID_RESPONSE,
                    "Carlton", "Banks", CD3, 66, EDensityResponse.YELLOW_RESPONSE);

                ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.NONE));

                NUnit.Framework.Assert.AreEqual(11, arr.Count);

                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CMC));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE94));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE2000));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_LAB));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_1));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_2));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_3));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_L));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_A));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_B));
            }

            [NUnit.Framework.Test]
            public void testGetValidAttributeTypes_graybalance_HighlightContrast_G7Job()
            {
                ColorData CD1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD2 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD3 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                // Tints 25, 19, 19 under a G7 job are expected to give 13.
                TargetColor tc = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", CD1, 25, EDensityResponse.CYAN_RESPONSE,
                    "Jazzy", "Jeff", CD2, 19, EDensityResponse.INVALID_RESPONSE,
                    "Carlton", "Banks", CD3, 19, EDensityResponse.YELLOW_RESPONSE);

                ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.G7));

                NUnit.Framework.Assert.AreEqual(13, arr.Count);

                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CMC));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE94));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE2000));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_LAB));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_1));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_2));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_3));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_L));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_A));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_B));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_G7_NEUTRAL_DENSITY));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_G7_DELTAE_AB));
            }

            [NUnit.Framework.Test]
            public void testGetValidAttributeTypes_graybalance_HighlightContrast_notG7Job()
            {
                ColorData CD1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD2 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD3 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                // The same patch under a job that is not G7 gives 11.
                TargetColor tc = TargetColor.CreateGrayBalance("Banks", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", CD1, 25, EDensityResponse.CYAN_RESPONSE,
                    "Jazzy", "Jeff", CD2, 19, EDensityResponse.INVALID_RESPONSE,
                    "Carlton", "Banks", CD3, 19, EDensityResponse.YELLOW_RESPONSE);

                ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.NONE));

                NUnit.Framework.Assert.AreEqual(11, arr.Count);

                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CMC));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE94));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE2000));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_LAB));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_1));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_2));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAY_BALANCE_DENSITY_3));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_L));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_A));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_B));
            }

            [NUnit.Framework.Test]
			public void testGetValidAttributeTypes_overprint()
			{
                ColorData CD1 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                ColorData CD2 = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
                // OVERPRINT gives 11: the solid list plus trapping.
                TargetColor tc = TargetColor.CreateOverprint("ColorGroupName", EDensityResponse.MAGENTA_RESPONSE,
                    "Fresh", "Prince", CD1, EDensityResponse.CYAN_RESPONSE,
                    "Jazzy", "Jeff", CD2, EDensityResponse.INVALID_RESPONSE);

				ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.NONE));

                NUnit.Framework.Assert.AreEqual(11, arr.Count);

                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DENSITY));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_HUE_ERROR));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAYNESS));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_TRAPPING));
				NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_LAB));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CMC));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE94));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE2000));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_L));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_A));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_B));
			}

            [NUnit.Framework.Test]
			public void testGetValidAttributeTypes_paper()
			{
                ColorData cd = new ColorData(new double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
				// PAPER gives 9: density, brightness, four delta E entries and L, a, b.
				TargetColor tc = TargetColor.CreatePaper("Easy", "E", cd, EDensityResponse.MAGENTA_RESPONSE);

				ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.NONE));

                NUnit.Framework.Assert.AreEqual(9, arr.Count);

                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DENSITY));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_BRIGHTNESS));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE94));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CMC));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_LAB));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE2000));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_L));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_A));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_B));
			}

            [NUnit.Framework.Test]
			public void testGetValidAttributeTypes_solid()
			{
                ColorData cd = new ColorData(new System.Double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
				// SOLID gives 10 with no delta E calculation specified.
				TargetColor tc = TargetColor.CreateSolid("Easy", "E", cd, EDensityResponse.MAGENTA_RESPONSE, EStandardType.NONE);

				ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.NONE));

                NUnit.Framework.Assert.AreEqual(10, arr.Count);

                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DENSITY));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_HUE_ERROR));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_GRAYNESS));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE94));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CMC));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_LAB));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DELTAE_CIE2000));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_L));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_A));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_B));
			}

            [NUnit.Framework.Test]
			public void testGetValidAttributeTypes_tint()
			{
                ColorData cd = new ColorData(new System.Double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
				// At 50 percent the mock rejects print contrast, leaving density and dot gain. The
				// expected count of 2 also requires G7Utility to reject this tint.
				TargetColor tc = TargetColor.CreateTint("Fresh", "Prince", cd,
					50, EDensityResponse.CYAN_RESPONSE);

				ArrayList arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.NONE));
                NUnit.Framework.Assert.AreEqual(2, arr.Count);
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DENSITY));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DOT_GAIN));

				// At 75 percent the mock accepts, so print contrast is added for a count of 3.
				tc = TargetColor.CreateTint("Fresh", "Prince", cd,
					75, EDensityResponse.CYAN_RESPONSE);

				arr = new ArrayList(tc.GetValidAttributeTypes(m_validPrintContrast, EStandardType.NONE));
                NUnit.Framework.Assert.AreEqual(3, arr.Count);
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DENSITY));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_DOT_GAIN));
                NUnit.Framework.Assert.IsTrue(arr.Contains(EAttributeType.ATTRIBUTE_PRINT_CONTRAST));
			}

            [NUnit.Framework.Test]
			public void testIsValidColorType()
			{
                // The accepted types are checked against the four excluded ones, with
                // OVERPRINTTINT among the rejected.
                NUnit.Framework.Assert.IsTrue(TargetColor.IsValidColorType(ColorBar.EPatchType.GRAYSOLID));
                NUnit.Framework.Assert.IsTrue(TargetColor.IsValidColorType(ColorBar.EPatchType.GRAYTINT));

                NUnit.Framework.Assert.IsFalse(TargetColor.IsValidColorType(ColorBar.EPatchType.MAGIC));
                NUnit.Framework.Assert.IsFalse(TargetColor.IsValidColorType(ColorBar.EPatchType.MAX));
                NUnit.Framework.Assert.IsFalse(TargetColor.IsValidColorType(ColorBar.EPatchType.NOT_USED));

                NUnit.Framework.Assert.IsTrue(TargetColor.IsValidColorType(ColorBar.EPatchType.OVERPRINT));
                NUnit.Framework.Assert.IsFalse(TargetColor.IsValidColorType(ColorBar.EPatchType.OVERPRINTTINT));
                NUnit.Framework.Assert.IsTrue(TargetColor.IsValidColorType(ColorBar.EPatchType.PAPER));

                NUnit.Framework.Assert.IsTrue(TargetColor.IsValidColorType(ColorBar.EPatchType.SOLID));
                NUnit.Framework.Assert.IsTrue(TargetColor.IsValidColorType(ColorBar.EPatchType.TINT));
			}

            [NUnit.Framework.Test]
			public void testSetColorData()
			{
                ColorData cd = new ColorData(new System.Double[31], EIllumObs.D50_2, EDensityStatus.STATUS_M, ECalSpaceType.ALRALIO08);
				// The private setter stores the instance by reference.
				m_tc.SetColorData(cd);
                NUnit.Framework.Assert.AreSame(cd, m_tc.m_colorData);
			}

            [NUnit.Framework.Test, NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
			public void testSetColorDataNull()
			{
				// The private setter's null check throws ArgumentNullException.
				m_tc.SetColorData(null);
			}

            [NUnit.Framework.Test]
			public void testSetTargetColor()
			{
				// Three children on a SOLID. SetTargetColor stores them without checking the type.
				TargetColor tc1 = new TargetColor("a", "b", ColorBar.EPatchType.SOLID);
				TargetColor tc2 = new TargetColor("Fresh", "Prince", ColorBar.EPatchType.SOLID);
				TargetColor tc3 = new TargetColor("C", "$", ColorBar.EPatchType.SOLID);
				m_tc.SetTargetColor(tc1, 1);
				m_tc.SetTargetColor(tc2, 2);
				m_tc.SetTargetColor(tc3, 3);
                NUnit.Framework.Assert.AreSame(tc1, m_tc.m_color1);
                NUnit.Framework.Assert.AreSame(tc2, m_tc.m_color2);
                NUnit.Framework.Assert.AreSame(tc3, m_tc.m_color3);
			}

            [NUnit.Framework.Test]
			public void testSetTargetColorInvalidTargetColorNumber()
			{
				TargetColor tc1 = new TargetColor("a", "b", ColorBar.EPatchType.SOLID);

				try
				{
					// 0 is below the range of slot numbers.
					m_tc.SetTargetColor(tc1, 0);
	                NUnit.Framework.Assert.Fail("Should have thrown");
				}
				catch (ArgumentException)
				{}
				try
				{
					// 4 is above it; both throw ArgumentException.
					m_tc.SetTargetColor(tc1, 4);
	                NUnit.Framework.Assert.Fail("Should have thrown");
				}
				catch (ArgumentException)
				{}
			}

            [NUnit.Framework.Test, NUnit.Framework.ExpectedException(typeof(ArgumentNullException))]
			public void testSetTargetColorNull()
			{
				// Null is rejected before the slot number is looked at.
				m_tc.SetTargetColor(null, 1);
			}

            [NUnit.Framework.Test]
			public void testSetTint()
			{
				// The private setter fills each percentage slot regardless of the SOLID type.
				m_tc.SetTint(50, 1);
				m_tc.SetTint(20, 2);
				m_tc.SetTint(30, 3);

				NUnit.Framework.Assert.AreEqual(50, m_tc.m_iPercent1);
				NUnit.Framework.Assert.AreEqual(20, m_tc.m_iPercent2);
				NUnit.Framework.Assert.AreEqual(30, m_tc.m_iPercent3);
			}

            [NUnit.Framework.Test]
			public void testSetTintCheckBounds()
			{
				// Both bounds are inclusive: 0 is stored, and -1 right after throws.
				m_tc.SetTint(0, 1);
				try
				{
					m_tc.SetTint(-1, 1);
	                NUnit.Framework.Assert.Fail("Should have thrown");
				}
				catch (ArgumentException)
				{}

				// 100 is stored, and 101 throws; the earlier values stay as set.
				m_tc.SetTint(100, 2);
				try
				{
					m_tc.SetTint(101, 2);
	                NUnit.Framework.Assert.Fail("Should have thrown");
				}
				catch (ArgumentException)
				{}

				// A failed SetTint leaves the slot unchanged.
				NUnit.Framework.Assert.AreEqual(0, m_tc.m_iPercent1);
				NUnit.Framework.Assert.AreEqual(100, m_tc.m_iPercent2);
			}

            [NUnit.Framework.Test]
			public void testSetTintInvalidNumber()
			{
				try
				{
					// Valid percentage with an invalid slot number, so the slot check throws.
					m_tc.SetTint(50, 0);
	                NUnit.Framework.Assert.Fail("Should have thrown");
				}
				catch (ArgumentException)
				{}

				try
				{
					m_tc.SetTint(50, 4);
	                NUnit.Framework.Assert.Fail("Should have thrown");
				}
				catch (ArgumentException)
				{}
			}

            [NUnit.Framework.Test]
			public void testTintPercent1_badType()
			{
				// The percentage is set on the field directly. Only the type guard decides whether
				// the getter throws.
				int iPercent = 7;
				m_tc.m_iPercent1 = iPercent;

				// try 1 SOLID
				m_tc.m_colorType = ColorBar.EPatchType.SOLID;
				try
                {
					iPercent = m_tc.TintPercent1;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}
                
                // try 2 OVERPRINT
				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINT;
				try
                {
					iPercent = m_tc.TintPercent1;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}
                
                // try 3 GRAYSOLID
				m_tc.m_colorType = ColorBar.EPatchType.GRAYSOLID;
				try
                {
					iPercent = m_tc.TintPercent1;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}
                
                // try 4 PAPER
				m_tc.m_colorType = ColorBar.EPatchType.PAPER;
				try
                {
					iPercent = m_tc.TintPercent1;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}
			}

            [NUnit.Framework.Test]
			public void testTintPercent1_goodType()
			{
				// TINT and GRAYTINT must both return the stored 7.
				int iPercent = 7;
				m_tc.m_iPercent1 = iPercent;

                // try 1 TINT
				m_tc.m_colorType = ColorBar.EPatchType.TINT;
                NUnit.Framework.Assert.AreEqual(iPercent, m_tc.TintPercent1);

                // try 2 GRAYTINT
				m_tc.m_colorType = ColorBar.EPatchType.GRAYTINT;
				NUnit.Framework.Assert.AreEqual(iPercent, m_tc.TintPercent1);
			}

            [NUnit.Framework.Test]
			public void testTintPercent2_badType()
			{
				int iPercent = 7;
				// The second percentage is refused for every type but GRAYTINT, TINT included.
				m_tc.m_iPercent2 = iPercent;

                // try 1 SOLID
				m_tc.m_colorType = ColorBar.EPatchType.SOLID;
				try
                {
					iPercent = m_tc.TintPercent2;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}

                // try 2 TINT
				m_tc.m_colorType = ColorBar.EPatchType.TINT;
				try
                {
					iPercent = m_tc.TintPercent2;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}

                // try 3 OVERPRINT
				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINT;
				try
                {
					iPercent = m_tc.TintPercent2;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}

                // try 4 GRAYSOLID
				m_tc.m_colorType = ColorBar.EPatchType.GRAYSOLID;
				try
                {
					iPercent = m_tc.TintPercent2;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}

                // try 5 PAPER
				m_tc.m_colorType = ColorBar.EPatchType.PAPER;
				try
                {
					iPercent = m_tc.TintPercent2;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}
			}

            [NUnit.Framework.Test]
			public void testTintPercent2_goodType()
			{
				// GRAYTINT alone exposes the second percentage.
				int iPercent = 7;
				m_tc.m_iPercent2 = iPercent;

                // try 1 GRAYTINT
				m_tc.m_colorType = ColorBar.EPatchType.GRAYTINT;
                NUnit.Framework.Assert.AreEqual(iPercent, m_tc.TintPercent2);
			}

            [NUnit.Framework.Test]
			public void testTintPercent3_badType()
			{
				int iPercent = 7;
				// The third percentage follows the same rule as the second.
				m_tc.m_iPercent3 = iPercent;

                // try 1 SOLID
				m_tc.m_colorType = ColorBar.EPatchType.SOLID;
				try
                {
					iPercent = m_tc.TintPercent3;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}

                // try 2 TINT
				m_tc.m_colorType = ColorBar.EPatchType.TINT;
				try
                {
					iPercent = m_tc.TintPercent3;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}

                // try 3 OVERPRINT
				m_tc.m_colorType = ColorBar.EPatchType.OVERPRINT;
				try
                {
					iPercent = m_tc.TintPercent3;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}

                // try 4 GRAYSOLID
				m_tc.m_colorType = ColorBar.EPatchType.GRAYSOLID;
				try
                {
					iPercent = m_tc.TintPercent3;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}

                // try 5 PAPER
				m_tc.m_colorType = ColorBar.EPatchType.PAPER;
				try
                {
					iPercent = m_tc.TintPercent3;
					NUnit.Framework.Assert.Fail("should have thrown");
				}
                catch (InvalidColorTypeException)
                {}
			}

            [NUnit.Framework.Test]
			public void testTintPercent3_goodType()
			{
				int iPercent = 7;
				// GRAYTINT alone exposes the third percentage.
				m_tc.m_iPercent3 = iPercent;

                // try 1 GRAYTINT
				m_tc.m_colorType = ColorBar.EPatchType.GRAYTINT;
                NUnit.Framework.Assert.AreEqual(iPercent, m_tc.TintPercent3);
			}
		}
		#endregion Unit Tests
	}
}
