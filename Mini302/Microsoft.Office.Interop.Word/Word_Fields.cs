/*
 * Declares Word's Fields collection as an enumerable COM interface exposing only Update, which
 * Word runs under dispatch id 101 and answers with an int.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
	[ComImport]
	[DefaultMember("Item")]
	[Guid("00020930-0000-0000-C000-000000000046")]
	public interface Fields : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(101)]
		int Update();
	}
}
