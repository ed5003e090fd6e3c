/// <summary>
/// Telnet negotiation bytes: WILL is 251, WONT, DO and DONT follow implicitly as 252 to 254, and
/// IAC is 255.
/// </summary>
internal enum TelnetCommand
{
	WILL = 251,
	WONT,
	DO,
	DONT,
	IAC = 255
}
