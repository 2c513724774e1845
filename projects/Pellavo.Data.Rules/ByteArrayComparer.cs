/*
 * Compares two byte arrays element by element and returns whether they hold the same bytes in the
 * same order; a null argument throws ArgumentNullException.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using System.Runtime.InteropServices;
using System.Data.SqlTypes;

[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
internal static class ByteArrayComparer { internal static bool ByteArraysEqual(byte[] first, byte[] second) {

	if ((first == null) || (second == null)) { throw new ArgumentNullException(); }
	if (first == second) { return true; }
	// Different lengths are unequal without scanning.
	if (first.Length != second.Length) { return false; }
	for (int i = 0; i < first.Length; i++) {
		if (first[i] != second[i]) { return false; }
	}
	return true;

} }
