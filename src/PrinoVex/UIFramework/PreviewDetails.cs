namespace PrinoVex.UIFramework
{
	/// <summary>
	/// Details of a mail preview. MailField keeps a field of this type and reads nothing from
	/// it, so it holds no members.
	/// </summary>
	public class PreviewDetails
	{
	}
}
