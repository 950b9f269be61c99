/*
 * Carries one name across scenes; agerip draws it on the ripwin scene when
 * PermanentVariables.started is true.
 */
using System;

public static class RIP
{
	[NonSerialized] 
	public static string nameRIP = string.Empty;
}
