/*
 * Holds program-wide static state: shared references to the main form, the processing object and
 * the mail control, plus display strings and a copy-done flag, which other classes read and assign
 * directly rather than through an instance.
 */
using System.Runtime.CompilerServices;

namespace EMLViewer
{
	internal class Message
	{
		/// <summary>
		/// Starts as null, so readers must check it before use.
		/// </summary>
		internal static Processing ObjProcessing = null;

		public static string COMPANY = "PrinoVex";

		public static string ProductName = "PrinoVex EMLViewer";

		internal static MainForm obj_MainForm;

		public static string StrAppVersion = "v1.0.0.0";

		public static string StrAppName = "PrinoVex EML Viewer";

		public static string StrCompanyName = "SelriVel Technology Private Limited";

		public static string StrWeb = "http://www.vendor.example/";

		public static string APPTITLE = "PrinoVex EML Viewer v1.0";

		public static string AboutUS = "PrinoVex EML Viewer";

		public static string NoEmlInFolder = " No EML File in the Current Folder.";

		public static string HomePageAlert = " Are you sure, you want to close the scanned file?";

		public static bool bIsCopyDone = false;

		internal static MailPreview.MailControl ObjMailControl;

		/// <summary>
		/// Every member is static, so an instance carries no state of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Message()
		{
		}
	}
}
