using System;

/// <summary>
/// Enum ExitCodes
/// </summary>
public enum ExitCodes
{
	NoErrors = 0,

	/// <summary>
	/// Failures are negative so callers can test for any error with less than zero.
	/// </summary>
	MissingArgument = -1,
	BadArgument = -2,
	UnexpectedError = -3,

	PassThruNotInstalled = -4
};
