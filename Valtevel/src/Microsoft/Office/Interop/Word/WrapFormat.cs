/*
 * COM interface exposing a read-write text-wrap type; both accessors use dispatch ID 100, so calls
 * go to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
	[ComImport]
	[Guid("000209C3-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface WrapFormat
	{
		[DispId(100)]
		WdWrapType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] [param: In] set; }
	}
}
