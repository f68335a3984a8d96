// Stand-in for the OLE standard types library (stdole): the two font and picture interfaces that
// the interop declarations name. Mono has no stdole and no COM, so they carry no members.
namespace stdole
{
	public interface IFontDisp
	{
	}

	public interface IPictureDisp
	{
	}
}
