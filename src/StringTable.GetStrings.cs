internal sealed partial class StringTable
{
	/// <summary>
	/// Returns the string in CachedStrings slot 1664 when that slot is non-null. Only when the slot
	/// is null does the ?? operator evaluate DecodeSegment, passing the same index 1664 followed by
	/// 32435, 9 and 167. Every getter below repeats this shape with its own four constants. So the
	/// cache is always checked first, and the result of DecodeSegment is returned unchanged.
	/// </summary>
	public static string GetString1664()
	{
		// CachedStrings is indexed before anything else, so the array must hold more than 1664
		// elements. A shorter array throws IndexOutOfRangeException and DecodeSegment is never
		// reached. No lock surrounds the check, so two threads that both find the slot null will
		// each call DecodeSegment.
		return CachedStrings[1664] ?? DecodeSegment(1664, 32435, 9, 167);
	}

	/// <summary>
	/// The second argument 32444 is 32435 plus the 9 passed by GetString1664. The fourth argument
	/// rises from 167 to 168. Every later getter continues both progressions.
	/// </summary>
	public static string GetString1665()
	{
		// The third argument here is 187, and GetString1666 starts at 32444 + 187 = 32631.
		// Changing this 187 would mean shifting every later second argument by the same amount to
		// keep the ranges back to back.
		return CachedStrings[1665] ?? DecodeSegment(1665, 32444, 187, 168);
	}

	/// <summary>
	/// The running sum so far is 32435 + 9 = 32444, then 32444 + 187 = 32631. So this pair starts
	/// right after the 187 consumed before it, and it takes 4 more.
	/// </summary>
	public static string GetString1666()
	{
		return CachedStrings[1666] ?? DecodeSegment(1666, 32631, 4, 169);
	}

	/// <summary>
	/// 32635 = 32631 + 4, so the short third argument of GetString1666 moves the next start by only
	/// four.
	/// </summary>
	public static string GetString1667()
	{
		return CachedStrings[1667] ?? DecodeSegment(1667, 32635, 106, 170);
	}

	public static string GetString1668()
	{
		// 32741 = 32635 + 106, so the 106 from GetString1667 fixes where this entry begins.
		return CachedStrings[1668] ?? DecodeSegment(1668, 32741, 100, 171);
	}

	public static string GetString1669()
	{
		// 32841 = 32741 + 100, carried from GetString1668's third argument.
		return CachedStrings[1669] ?? DecodeSegment(1669, 32841, 11, 172);
	}

	public static string GetString1670()
	{
		return CachedStrings[1670] ?? DecodeSegment(1670, 32852, 7, 173);
	}

	public static string GetString1671()
	{
		return CachedStrings[1671] ?? DecodeSegment(1671, 32859, 10, 174);
	}

	public static string GetString1672()
	{
		// 32869 = 32859 + 10, carried from GetString1671. The fourth argument 175 is the index
		// 1672 minus 1497, a difference that every getter from 1664 through 1749 keeps.
		return CachedStrings[1672] ?? DecodeSegment(1672, 32869, 52, 175);
	}

	public static string GetString1673()
	{
		return CachedStrings[1673] ?? DecodeSegment(1673, 32921, 23, 176);
	}

	public static string GetString1674()
	{
		return CachedStrings[1674] ?? DecodeSegment(1674, 32944, 28, 177);
	}

	public static string GetString1675()
	{
		// 32972 = 32944 + 28. This entry's 32 then puts GetString1676 at 32972 + 32 = 33004.
		return CachedStrings[1675] ?? DecodeSegment(1675, 32972, 32, 178);
	}

	public static string GetString1676()
	{
		return CachedStrings[1676] ?? DecodeSegment(1676, 33004, 7, 179);
	}

	public static string GetString1677()
	{
		return CachedStrings[1677] ?? DecodeSegment(1677, 33011, 10, 180);
	}

	public static string GetString1678()
	{
		return CachedStrings[1678] ?? DecodeSegment(1678, 33021, 10, 181);
	}

	public static string GetString1679()
	{
		return CachedStrings[1679] ?? DecodeSegment(1679, 33031, 11, 182);
	}

	public static string GetString1680()
	{
		// 33042 = 33031 + 11, carried from GetString1679.
		return CachedStrings[1680] ?? DecodeSegment(1680, 33042, 10, 183);
	}

	public static string GetString1681()
	{
		// The third argument jumps to 112 here, so GetString1682 starts at 33052 + 112 = 33164.
		return CachedStrings[1681] ?? DecodeSegment(1681, 33052, 112, 184);
	}

	public static string GetString1682()
	{
		// 33164 = 33052 + 112, and 33164 + 17 = 33181 is the start passed by GetString1683.
		return CachedStrings[1682] ?? DecodeSegment(1682, 33164, 17, 185);
	}

	public static string GetString1683()
	{
		return CachedStrings[1683] ?? DecodeSegment(1683, 33181, 23, 186);
	}

	public static string GetString1684()
	{
		// 33204 + 113 = 33317, which is the value GetString1685 passes as its second argument.
		return CachedStrings[1684] ?? DecodeSegment(1684, 33204, 113, 187);
	}

	public static string GetString1685()
	{
		return CachedStrings[1685] ?? DecodeSegment(1685, 33317, 11, 188);
	}

	public static string GetString1686()
	{
		return CachedStrings[1686] ?? DecodeSegment(1686, 33328, 15, 189);
	}

	public static string GetString1687()
	{
		return CachedStrings[1687] ?? DecodeSegment(1687, 33343, 9, 190);
	}

	public static string GetString1688()
	{
		return CachedStrings[1688] ?? DecodeSegment(1688, 33352, 19, 191);
	}

	public static string GetString1689()
	{
		// 33371 = 33352 + 19, and the fourth argument is 1689 − 1497 = 192.
		return CachedStrings[1689] ?? DecodeSegment(1689, 33371, 100, 192);
	}

	public static string GetString1690()
	{
		// 33471 = 33371 + 100, carrying the 100 from GetString1689. The next start is 33471 + 74 =
		// 33545.
		return CachedStrings[1690] ?? DecodeSegment(1690, 33471, 74, 193);
	}

	public static string GetString1691()
	{
		return CachedStrings[1691] ?? DecodeSegment(1691, 33545, 40, 194);
	}

	public static string GetString1692()
	{
		return CachedStrings[1692] ?? DecodeSegment(1692, 33585, 9, 195);
	}

	public static string GetString1693()
	{
		return CachedStrings[1693] ?? DecodeSegment(1693, 33594, 16, 196);
	}

	public static string GetString1694()
	{
		return CachedStrings[1694] ?? DecodeSegment(1694, 33610, 15, 197);
	}

	public static string GetString1695()
	{
		return CachedStrings[1695] ?? DecodeSegment(1695, 33625, 24, 198);
	}

	public static string GetString1696()
	{
		// 33649 = 33625 + 24, carried from GetString1695.
		return CachedStrings[1696] ?? DecodeSegment(1696, 33649, 22, 199);
	}

	public static string GetString1697()
	{
		// 33671 + 76 = 33747, which GetString1698 receives as its second argument.
		return CachedStrings[1697] ?? DecodeSegment(1697, 33671, 76, 200);
	}

	public static string GetString1698()
	{
		return CachedStrings[1698] ?? DecodeSegment(1698, 33747, 33, 201);
	}

	public static string GetString1699()
	{
		return CachedStrings[1699] ?? DecodeSegment(1699, 33780, 34, 202);
	}

	public static string GetString1700()
	{
		// 33814 = 33780 + 34, and the fourth argument is 1700 − 1497 = 203.
		return CachedStrings[1700] ?? DecodeSegment(1700, 33814, 46, 203);
	}

	public static string GetString1701()
	{
		return CachedStrings[1701] ?? DecodeSegment(1701, 33860, 48, 204);
	}

	public static string GetString1702()
	{
		return CachedStrings[1702] ?? DecodeSegment(1702, 33908, 8, 205);
	}

	public static string GetString1703()
	{
		return CachedStrings[1703] ?? DecodeSegment(1703, 33916, 35, 206);
	}

	public static string GetString1704()
	{
		return CachedStrings[1704] ?? DecodeSegment(1704, 33951, 7, 207);
	}

	public static string GetString1705()
	{
		// 33958 = 33951 + 7. This entry's 5 places GetString1706 at 33963.
		return CachedStrings[1705] ?? DecodeSegment(1705, 33958, 5, 208);
	}

	public static string GetString1706()
	{
		return CachedStrings[1706] ?? DecodeSegment(1706, 33963, 12, 209);
	}

	public static string GetString1707()
	{
		// The third argument 3 is among the smallest in the class, so GetString1708 starts at
		// 33975 + 3 = 33978.
		return CachedStrings[1707] ?? DecodeSegment(1707, 33975, 3, 210);
	}

	public static string GetString1708()
	{
		return CachedStrings[1708] ?? DecodeSegment(1708, 33978, 12, 211);
	}

	public static string GetString1709()
	{
		return CachedStrings[1709] ?? DecodeSegment(1709, 33990, 3, 212);
	}

	public static string GetString1710()
	{
		return CachedStrings[1710] ?? DecodeSegment(1710, 33993, 10, 213);
	}

	public static string GetString1711()
	{
		return CachedStrings[1711] ?? DecodeSegment(1711, 34003, 4, 214);
	}

	public static string GetString1712()
	{
		return CachedStrings[1712] ?? DecodeSegment(1712, 34007, 25, 215);
	}

	public static string GetString1713()
	{
		return CachedStrings[1713] ?? DecodeSegment(1713, 34032, 18, 216);
	}

	public static string GetString1714()
	{
		// 34050 = 34032 + 18, carried from GetString1713.
		return CachedStrings[1714] ?? DecodeSegment(1714, 34050, 25, 217);
	}

	public static string GetString1715()
	{
		return CachedStrings[1715] ?? DecodeSegment(1715, 34075, 13, 218);
	}

	public static string GetString1716()
	{
		return CachedStrings[1716] ?? DecodeSegment(1716, 34088, 30, 219);
	}

	public static string GetString1717()
	{
		return CachedStrings[1717] ?? DecodeSegment(1717, 34118, 26, 220);
	}

	public static string GetString1718()
	{
		return CachedStrings[1718] ?? DecodeSegment(1718, 34144, 16, 221);
	}

	public static string GetString1719()
	{
		// 34160 = 34144 + 16. This entry's 115 puts GetString1720 at 34160 + 115 = 34275.
		return CachedStrings[1719] ?? DecodeSegment(1719, 34160, 115, 222);
	}

	public static string GetString1720()
	{
		return CachedStrings[1720] ?? DecodeSegment(1720, 34275, 15, 223);
	}

	public static string GetString1721()
	{
		return CachedStrings[1721] ?? DecodeSegment(1721, 34290, 16, 224);
	}

	public static string GetString1722()
	{
		return CachedStrings[1722] ?? DecodeSegment(1722, 34306, 23, 225);
	}

	public static string GetString1723()
	{
		return CachedStrings[1723] ?? DecodeSegment(1723, 34329, 16, 226);
	}

	public static string GetString1724()
	{
		return CachedStrings[1724] ?? DecodeSegment(1724, 34345, 15, 227);
	}

	public static string GetString1725()
	{
		// 34360 = 34345 + 15. Adding this entry's own 15 gives 34375 for GetString1726.
		return CachedStrings[1725] ?? DecodeSegment(1725, 34360, 15, 228);
	}

	public static string GetString1726()
	{
		return CachedStrings[1726] ?? DecodeSegment(1726, 34375, 10, 229);
	}

	public static string GetString1727()
	{
		return CachedStrings[1727] ?? DecodeSegment(1727, 34385, 13, 230);
	}

	public static string GetString1728()
	{
		return CachedStrings[1728] ?? DecodeSegment(1728, 34398, 11, 231);
	}

	public static string GetString1729()
	{
		return CachedStrings[1729] ?? DecodeSegment(1729, 34409, 13, 232);
	}

	public static string GetString1730()
	{
		return CachedStrings[1730] ?? DecodeSegment(1730, 34422, 12, 233);
	}

	public static string GetString1731()
	{
		return CachedStrings[1731] ?? DecodeSegment(1731, 34434, 13, 234);
	}

	public static string GetString1732()
	{
		return CachedStrings[1732] ?? DecodeSegment(1732, 34447, 13, 235);
	}

	public static string GetString1733()
	{
		return CachedStrings[1733] ?? DecodeSegment(1733, 34460, 15, 236);
	}

	public static string GetString1734()
	{
		// 34475 = 34460 + 15, and 34475 + 14 = 34489 for GetString1735.
		return CachedStrings[1734] ?? DecodeSegment(1734, 34475, 14, 237);
	}

	public static string GetString1735()
	{
		return CachedStrings[1735] ?? DecodeSegment(1735, 34489, 38, 238);
	}

	public static string GetString1736()
	{
		return CachedStrings[1736] ?? DecodeSegment(1736, 34527, 15, 239);
	}

	public static string GetString1737()
	{
		return CachedStrings[1737] ?? DecodeSegment(1737, 34542, 11, 240);
	}

	public static string GetString1738()
	{
		// 34553 + 104 = 34657, the start that GetString1739 uses.
		return CachedStrings[1738] ?? DecodeSegment(1738, 34553, 104, 241);
	}

	public static string GetString1739()
	{
		return CachedStrings[1739] ?? DecodeSegment(1739, 34657, 15, 242);
	}

	public static string GetString1740()
	{
		return CachedStrings[1740] ?? DecodeSegment(1740, 34672, 11, 243);
	}

	public static string GetString1741()
	{
		// 34683 + 92 = 34775, which is passed on to GetString1742.
		return CachedStrings[1741] ?? DecodeSegment(1741, 34683, 92, 244);
	}

	public static string GetString1742()
	{
		return CachedStrings[1742] ?? DecodeSegment(1742, 34775, 9, 245);
	}

	public static string GetString1743()
	{
		return CachedStrings[1743] ?? DecodeSegment(1743, 34784, 11, 246);
	}

	public static string GetString1744()
	{
		return CachedStrings[1744] ?? DecodeSegment(1744, 34795, 11, 247);
	}

	public static string GetString1745()
	{
		return CachedStrings[1745] ?? DecodeSegment(1745, 34806, 38, 248);
	}

	public static string GetString1746()
	{
		return CachedStrings[1746] ?? DecodeSegment(1746, 34844, 9, 249);
	}

	public static string GetString1747()
	{
		return CachedStrings[1747] ?? DecodeSegment(1747, 34853, 8, 250);
	}

	public static string GetString1748()
	{
		return CachedStrings[1748] ?? DecodeSegment(1748, 34861, 10, 251);
	}

	public static string GetString1749()
	{
		// This is the last getter whose fourth argument follows the index minus 1497: 1749 − 1497
		// = 252.
		return CachedStrings[1749] ?? DecodeSegment(1749, 34871, 10, 252);
	}

	public static string GetString1750()
	{
		// The second argument still continues the running sum, since 34871 + 10 = 34881. The
		// fourth argument, however, is 3 rather than 253. From here through GetString1896 it
		// equals the index minus 1747, as in 1750 − 1747 = 3. Code that depends on the fourth
		// argument must not assume it keeps growing with the index across this boundary.
		return CachedStrings[1750] ?? DecodeSegment(1750, 34881, 55, 3);
	}

	public static string GetString1751()
	{
		// 34936 = 34881 + 55, and the fourth argument is 1751 − 1747 = 4.
		return CachedStrings[1751] ?? DecodeSegment(1751, 34936, 27, 4);
	}

	public static string GetString1752()
	{
		return CachedStrings[1752] ?? DecodeSegment(1752, 34963, 37, 5);
	}

	public static string GetString1753()
	{
		return CachedStrings[1753] ?? DecodeSegment(1753, 35000, 20, 6);
	}

	public static string GetString1754()
	{
		return CachedStrings[1754] ?? DecodeSegment(1754, 35020, 18, 7);
	}

	public static string GetString1755()
	{
		// 35038 = 35020 + 18, and the fourth argument is 1755 − 1747 = 8.
		return CachedStrings[1755] ?? DecodeSegment(1755, 35038, 20, 8);
	}

	public static string GetString1756()
	{
		return CachedStrings[1756] ?? DecodeSegment(1756, 35058, 27, 9);
	}

	public static string GetString1757()
	{
		return CachedStrings[1757] ?? DecodeSegment(1757, 35085, 25, 10);
	}

	public static string GetString1758()
	{
		return CachedStrings[1758] ?? DecodeSegment(1758, 35110, 16, 11);
	}

	public static string GetString1759()
	{
		return CachedStrings[1759] ?? DecodeSegment(1759, 35126, 6, 12);
	}

	public static string GetString1760()
	{
		return CachedStrings[1760] ?? DecodeSegment(1760, 35132, 34, 13);
	}

	public static string GetString1761()
	{
		return CachedStrings[1761] ?? DecodeSegment(1761, 35166, 14, 14);
	}

	public static string GetString1762()
	{
		return CachedStrings[1762] ?? DecodeSegment(1762, 35180, 28, 15);
	}

	public static string GetString1763()
	{
		// 35208 = 35180 + 28, carried from GetString1762.
		return CachedStrings[1763] ?? DecodeSegment(1763, 35208, 16, 16);
	}

	public static string GetString1764()
	{
		return CachedStrings[1764] ?? DecodeSegment(1764, 35224, 15, 17);
	}

	public static string GetString1765()
	{
		return CachedStrings[1765] ?? DecodeSegment(1765, 35239, 5, 18);
	}

	public static string GetString1766()
	{
		return CachedStrings[1766] ?? DecodeSegment(1766, 35244, 8, 19);
	}

	public static string GetString1767()
	{
		return CachedStrings[1767] ?? DecodeSegment(1767, 35252, 22, 20);
	}

	public static string GetString1768()
	{
		return CachedStrings[1768] ?? DecodeSegment(1768, 35274, 13, 21);
	}

	public static string GetString1769()
	{
		return CachedStrings[1769] ?? DecodeSegment(1769, 35287, 32, 22);
	}

	public static string GetString1770()
	{
		// 35319 + 71 = 35390, the start GetString1771 receives.
		return CachedStrings[1770] ?? DecodeSegment(1770, 35319, 71, 23);
	}

	public static string GetString1771()
	{
		return CachedStrings[1771] ?? DecodeSegment(1771, 35390, 10, 24);
	}

	public static string GetString1772()
	{
		return CachedStrings[1772] ?? DecodeSegment(1772, 35400, 33, 25);
	}

	public static string GetString1773()
	{
		return CachedStrings[1773] ?? DecodeSegment(1773, 35433, 15, 26);
	}

	public static string GetString1774()
	{
		return CachedStrings[1774] ?? DecodeSegment(1774, 35448, 8, 27);
	}

	public static string GetString1775()
	{
		// 35456 = 35448 + 8. This entry's 30 places GetString1776 at 35486.
		return CachedStrings[1775] ?? DecodeSegment(1775, 35456, 30, 28);
	}

	public static string GetString1776()
	{
		return CachedStrings[1776] ?? DecodeSegment(1776, 35486, 30, 29);
	}

	public static string GetString1777()
	{
		return CachedStrings[1777] ?? DecodeSegment(1777, 35516, 14, 30);
	}

	public static string GetString1778()
	{
		return CachedStrings[1778] ?? DecodeSegment(1778, 35530, 12, 31);
	}

	public static string GetString1779()
	{
		return CachedStrings[1779] ?? DecodeSegment(1779, 35542, 5, 32);
	}

	public static string GetString1780()
	{
		return CachedStrings[1780] ?? DecodeSegment(1780, 35547, 13, 33);
	}

	public static string GetString1781()
	{
		// 35560 + 81 = 35641 for GetString1782, and the fourth argument 34 is 1781 − 1747.
		return CachedStrings[1781] ?? DecodeSegment(1781, 35560, 81, 34);
	}

	public static string GetString1782()
	{
		return CachedStrings[1782] ?? DecodeSegment(1782, 35641, 39, 35);
	}

	public static string GetString1783()
	{
		// 35680 = 35641 + 39, and 35680 + 66 = 35746 for GetString1784.
		return CachedStrings[1783] ?? DecodeSegment(1783, 35680, 66, 36);
	}

	public static string GetString1784()
	{
		return CachedStrings[1784] ?? DecodeSegment(1784, 35746, 5, 37);
	}

	public static string GetString1785()
	{
		return CachedStrings[1785] ?? DecodeSegment(1785, 35751, 15, 38);
	}

	public static string GetString1786()
	{
		return CachedStrings[1786] ?? DecodeSegment(1786, 35766, 15, 39);
	}

	public static string GetString1787()
	{
		return CachedStrings[1787] ?? DecodeSegment(1787, 35781, 38, 40);
	}

	public static string GetString1788()
	{
		return CachedStrings[1788] ?? DecodeSegment(1788, 35819, 17, 41);
	}

	public static string GetString1789()
	{
		return CachedStrings[1789] ?? DecodeSegment(1789, 35836, 14, 42);
	}

	public static string GetString1790()
	{
		return CachedStrings[1790] ?? DecodeSegment(1790, 35850, 14, 43);
	}

	public static string GetString1791()
	{
		return CachedStrings[1791] ?? DecodeSegment(1791, 35864, 11, 44);
	}

	public static string GetString1792()
	{
		return CachedStrings[1792] ?? DecodeSegment(1792, 35875, 15, 45);
	}

	public static string GetString1793()
	{
		return CachedStrings[1793] ?? DecodeSegment(1793, 35890, 22, 46);
	}

	public static string GetString1794()
	{
		return CachedStrings[1794] ?? DecodeSegment(1794, 35912, 15, 47);
	}

	public static string GetString1795()
	{
		// 35927 = 35912 + 15, carried from GetString1794.
		return CachedStrings[1795] ?? DecodeSegment(1795, 35927, 11, 48);
	}

	public static string GetString1796()
	{
		return CachedStrings[1796] ?? DecodeSegment(1796, 35938, 15, 49);
	}

	public static string GetString1797()
	{
		return CachedStrings[1797] ?? DecodeSegment(1797, 35953, 13, 50);
	}

	public static string GetString1798()
	{
		return CachedStrings[1798] ?? DecodeSegment(1798, 35966, 15, 51);
	}

	public static string GetString1799()
	{
		return CachedStrings[1799] ?? DecodeSegment(1799, 35981, 17, 52);
	}

	public static string GetString1800()
	{
		return CachedStrings[1800] ?? DecodeSegment(1800, 35998, 38, 53);
	}

	public static string GetString1801()
	{
		return CachedStrings[1801] ?? DecodeSegment(1801, 36036, 11, 54);
	}

	public static string GetString1802()
	{
		return CachedStrings[1802] ?? DecodeSegment(1802, 36047, 39, 55);
	}

	public static string GetString1803()
	{
		return CachedStrings[1803] ?? DecodeSegment(1803, 36086, 39, 56);
	}

	public static string GetString1804()
	{
		return CachedStrings[1804] ?? DecodeSegment(1804, 36125, 44, 57);
	}

	public static string GetString1805()
	{
		return CachedStrings[1805] ?? DecodeSegment(1805, 36169, 44, 58);
	}

	public static string GetString1806()
	{
		return CachedStrings[1806] ?? DecodeSegment(1806, 36213, 11, 59);
	}

	public static string GetString1807()
	{
		// 36224 = 36213 + 11. This entry's 73 puts GetString1808 at 36297.
		return CachedStrings[1807] ?? DecodeSegment(1807, 36224, 73, 60);
	}

	public static string GetString1808()
	{
		return CachedStrings[1808] ?? DecodeSegment(1808, 36297, 14, 61);
	}

	public static string GetString1809()
	{
		return CachedStrings[1809] ?? DecodeSegment(1809, 36311, 14, 62);
	}

	public static string GetString1810()
	{
		return CachedStrings[1810] ?? DecodeSegment(1810, 36325, 19, 63);
	}

	public static string GetString1811()
	{
		return CachedStrings[1811] ?? DecodeSegment(1811, 36344, 11, 64);
	}

	public static string GetString1812()
	{
		return CachedStrings[1812] ?? DecodeSegment(1812, 36355, 31, 65);
	}

	public static string GetString1813()
	{
		// 36386 = 36355 + 31, and 36386 + 6 = 36392 for GetString1814.
		return CachedStrings[1813] ?? DecodeSegment(1813, 36386, 6, 66);
	}

	public static string GetString1814()
	{
		return CachedStrings[1814] ?? DecodeSegment(1814, 36392, 9, 67);
	}

	public static string GetString1815()
	{
		return CachedStrings[1815] ?? DecodeSegment(1815, 36401, 7, 68);
	}

	public static string GetString1816()
	{
		// GetString1816 through GetString1820 each pass 5 as the third argument. Their second
		// arguments therefore step by exactly five: 36408, 36413, 36418, 36423 and 36428.
		return CachedStrings[1816] ?? DecodeSegment(1816, 36408, 5, 69);
	}

	public static string GetString1817()
	{
		return CachedStrings[1817] ?? DecodeSegment(1817, 36413, 5, 70);
	}

	public static string GetString1818()
	{
		return CachedStrings[1818] ?? DecodeSegment(1818, 36418, 5, 71);
	}

	public static string GetString1819()
	{
		return CachedStrings[1819] ?? DecodeSegment(1819, 36423, 5, 72);
	}

	public static string GetString1820()
	{
		return CachedStrings[1820] ?? DecodeSegment(1820, 36428, 5, 73);
	}

	public static string GetString1821()
	{
		// GetString1821 through GetString1825 repeat the pattern with 7: 36433, 36440, 36447,
		// 36454 and 36461. GetString1826 then starts at 36468.
		return CachedStrings[1821] ?? DecodeSegment(1821, 36433, 7, 74);
	}

	public static string GetString1822()
	{
		return CachedStrings[1822] ?? DecodeSegment(1822, 36440, 7, 75);
	}

	public static string GetString1823()
	{
		return CachedStrings[1823] ?? DecodeSegment(1823, 36447, 7, 76);
	}

	public static string GetString1824()
	{
		return CachedStrings[1824] ?? DecodeSegment(1824, 36454, 7, 77);
	}

	public static string GetString1825()
	{
		return CachedStrings[1825] ?? DecodeSegment(1825, 36461, 7, 78);
	}

	public static string GetString1826()
	{
		// 36468 = 36461 + 7, and this entry's 10 places GetString1827 at 36478.
		return CachedStrings[1826] ?? DecodeSegment(1826, 36468, 10, 79);
	}

	public static string GetString1827()
	{
		return CachedStrings[1827] ?? DecodeSegment(1827, 36478, 25, 80);
	}

	public static string GetString1828()
	{
		return CachedStrings[1828] ?? DecodeSegment(1828, 36503, 71, 81);
	}

	public static string GetString1829()
	{
		// GetString1829 through GetString1832 each pass 9, giving 36574, 36583, 36592 and 36601.
		// GetString1833 then starts at 36610.
		return CachedStrings[1829] ?? DecodeSegment(1829, 36574, 9, 82);
	}

	public static string GetString1830()
	{
		return CachedStrings[1830] ?? DecodeSegment(1830, 36583, 9, 83);
	}

	public static string GetString1831()
	{
		return CachedStrings[1831] ?? DecodeSegment(1831, 36592, 9, 84);
	}

	public static string GetString1832()
	{
		return CachedStrings[1832] ?? DecodeSegment(1832, 36601, 9, 85);
	}

	public static string GetString1833()
	{
		return CachedStrings[1833] ?? DecodeSegment(1833, 36610, 25, 86);
	}

	public static string GetString1834()
	{
		// 36635 + 85 = 36720, the start used by GetString1835.
		return CachedStrings[1834] ?? DecodeSegment(1834, 36635, 85, 87);
	}

	public static string GetString1835()
	{
		return CachedStrings[1835] ?? DecodeSegment(1835, 36720, 17, 88);
	}

	public static string GetString1836()
	{
		return CachedStrings[1836] ?? DecodeSegment(1836, 36737, 23, 89);
	}

	public static string GetString1837()
	{
		// 36760 = 36737 + 23, and 36760 + 55 = 36815 for GetString1838.
		return CachedStrings[1837] ?? DecodeSegment(1837, 36760, 55, 90);
	}

	public static string GetString1838()
	{
		return CachedStrings[1838] ?? DecodeSegment(1838, 36815, 17, 91);
	}

	public static string GetString1839()
	{
		return CachedStrings[1839] ?? DecodeSegment(1839, 36832, 13, 92);
	}

	public static string GetString1840()
	{
		// 36845 + 3 = 36848 for GetString1841.
		return CachedStrings[1840] ?? DecodeSegment(1840, 36845, 3, 93);
	}

	public static string GetString1841()
	{
		return CachedStrings[1841] ?? DecodeSegment(1841, 36848, 9, 94);
	}

	public static string GetString1842()
	{
		return CachedStrings[1842] ?? DecodeSegment(1842, 36857, 13, 95);
	}

	public static string GetString1843()
	{
		return CachedStrings[1843] ?? DecodeSegment(1843, 36870, 15, 96);
	}

	public static string GetString1844()
	{
		return CachedStrings[1844] ?? DecodeSegment(1844, 36885, 16, 97);
	}

	public static string GetString1845()
	{
		return CachedStrings[1845] ?? DecodeSegment(1845, 36901, 29, 98);
	}

	public static string GetString1846()
	{
		return CachedStrings[1846] ?? DecodeSegment(1846, 36930, 17, 99);
	}

	public static string GetString1847()
	{
		return CachedStrings[1847] ?? DecodeSegment(1847, 36947, 23, 100);
	}

	public static string GetString1848()
	{
		return CachedStrings[1848] ?? DecodeSegment(1848, 36970, 22, 101);
	}

	public static string GetString1849()
	{
		return CachedStrings[1849] ?? DecodeSegment(1849, 36992, 48, 102);
	}

	public static string GetString1850()
	{
		return CachedStrings[1850] ?? DecodeSegment(1850, 37040, 19, 103);
	}

	public static string GetString1851()
	{
		return CachedStrings[1851] ?? DecodeSegment(1851, 37059, 22, 104);
	}

	public static string GetString1852()
	{
		// 37081 = 37059 + 22, carried from GetString1851.
		return CachedStrings[1852] ?? DecodeSegment(1852, 37081, 13, 105);
	}

	public static string GetString1853()
	{
		return CachedStrings[1853] ?? DecodeSegment(1853, 37094, 18, 106);
	}

	public static string GetString1854()
	{
		return CachedStrings[1854] ?? DecodeSegment(1854, 37112, 10, 107);
	}

	public static string GetString1855()
	{
		return CachedStrings[1855] ?? DecodeSegment(1855, 37122, 10, 108);
	}

	public static string GetString1856()
	{
		return CachedStrings[1856] ?? DecodeSegment(1856, 37132, 5, 109);
	}

	public static string GetString1857()
	{
		return CachedStrings[1857] ?? DecodeSegment(1857, 37137, 5, 110);
	}

	public static string GetString1858()
	{
		return CachedStrings[1858] ?? DecodeSegment(1858, 37142, 13, 111);
	}

	public static string GetString1859()
	{
		return CachedStrings[1859] ?? DecodeSegment(1859, 37155, 13, 112);
	}

	public static string GetString1860()
	{
		// 37168 + 50 = 37218 for GetString1861, and the fourth argument 113 is 1860 − 1747.
		return CachedStrings[1860] ?? DecodeSegment(1860, 37168, 50, 113);
	}

	public static string GetString1861()
	{
		return CachedStrings[1861] ?? DecodeSegment(1861, 37218, 19, 114);
	}

	public static string GetString1862()
	{
		return CachedStrings[1862] ?? DecodeSegment(1862, 37237, 22, 115);
	}

	public static string GetString1863()
	{
		return CachedStrings[1863] ?? DecodeSegment(1863, 37259, 14, 116);
	}

	public static string GetString1864()
	{
		return CachedStrings[1864] ?? DecodeSegment(1864, 37273, 19, 117);
	}

	public static string GetString1865()
	{
		return CachedStrings[1865] ?? DecodeSegment(1865, 37292, 22, 118);
	}

	public static string GetString1866()
	{
		return CachedStrings[1866] ?? DecodeSegment(1866, 37314, 16, 119);
	}

	public static string GetString1867()
	{
		return CachedStrings[1867] ?? DecodeSegment(1867, 37330, 21, 120);
	}

	public static string GetString1868()
	{
		return CachedStrings[1868] ?? DecodeSegment(1868, 37351, 24, 121);
	}

	public static string GetString1869()
	{
		// 37375 = 37351 + 24, carried from GetString1868.
		return CachedStrings[1869] ?? DecodeSegment(1869, 37375, 10, 122);
	}

	public static string GetString1870()
	{
		return CachedStrings[1870] ?? DecodeSegment(1870, 37385, 14, 123);
	}

	public static string GetString1871()
	{
		return CachedStrings[1871] ?? DecodeSegment(1871, 37399, 13, 124);
	}

	public static string GetString1872()
	{
		return CachedStrings[1872] ?? DecodeSegment(1872, 37412, 14, 125);
	}

	public static string GetString1873()
	{
		return CachedStrings[1873] ?? DecodeSegment(1873, 37426, 22, 126);
	}

	public static string GetString1874()
	{
		return CachedStrings[1874] ?? DecodeSegment(1874, 37448, 15, 127);
	}

	public static string GetString1875()
	{
		return CachedStrings[1875] ?? DecodeSegment(1875, 37463, 24, 128);
	}

	public static string GetString1876()
	{
		return CachedStrings[1876] ?? DecodeSegment(1876, 37487, 16, 129);
	}

	public static string GetString1877()
	{
		return CachedStrings[1877] ?? DecodeSegment(1877, 37503, 33, 130);
	}

	public static string GetString1878()
	{
		return CachedStrings[1878] ?? DecodeSegment(1878, 37536, 52, 131);
	}

	public static string GetString1879()
	{
		return CachedStrings[1879] ?? DecodeSegment(1879, 37588, 17, 132);
	}

	public static string GetString1880()
	{
		// 37605 = 37588 + 17, and this entry's 32 gives 37637 for GetString1881.
		return CachedStrings[1880] ?? DecodeSegment(1880, 37605, 32, 133);
	}

	public static string GetString1881()
	{
		return CachedStrings[1881] ?? DecodeSegment(1881, 37637, 58, 134);
	}

	public static string GetString1882()
	{
		return CachedStrings[1882] ?? DecodeSegment(1882, 37695, 19, 135);
	}

	public static string GetString1883()
	{
		return CachedStrings[1883] ?? DecodeSegment(1883, 37714, 44, 136);
	}

	public static string GetString1884()
	{
		return CachedStrings[1884] ?? DecodeSegment(1884, 37758, 32, 137);
	}

	public static string GetString1885()
	{
		// The largest third argument in the class, 226, appears here and again in GetString1891.
		// Here, 37790 + 226 = 38016 is where GetString1886 starts.
		return CachedStrings[1885] ?? DecodeSegment(1885, 37790, 226, 138);
	}

	public static string GetString1886()
	{
		return CachedStrings[1886] ?? DecodeSegment(1886, 38016, 54, 139);
	}

	public static string GetString1887()
	{
		// 38070 = 38016 + 54, carried from GetString1886.
		return CachedStrings[1887] ?? DecodeSegment(1887, 38070, 14, 140);
	}

	public static string GetString1888()
	{
		return CachedStrings[1888] ?? DecodeSegment(1888, 38084, 17, 141);
	}

	public static string GetString1889()
	{
		return CachedStrings[1889] ?? DecodeSegment(1889, 38101, 29, 142);
	}

	public static string GetString1890()
	{
		return CachedStrings[1890] ?? DecodeSegment(1890, 38130, 50, 143);
	}

	public static string GetString1891()
	{
		// 38180 + 226 = 38406 for GetString1892, the same size of jump made after GetString1885.
		return CachedStrings[1891] ?? DecodeSegment(1891, 38180, 226, 144);
	}

	public static string GetString1892()
	{
		return CachedStrings[1892] ?? DecodeSegment(1892, 38406, 22, 145);
	}

	public static string GetString1893()
	{
		// 38428 + 189 = 38617 for GetString1894, then 38617 + 93 = 38710 for GetString1895.
		return CachedStrings[1893] ?? DecodeSegment(1893, 38428, 189, 146);
	}

	public static string GetString1894()
	{
		return CachedStrings[1894] ?? DecodeSegment(1894, 38617, 93, 147);
	}

	public static string GetString1895()
	{
		// 38710 + 13 = 38723, the second argument passed by GetString1896.
		return CachedStrings[1895] ?? DecodeSegment(1895, 38710, 13, 148);
	}

	public static string GetString1896()
	{
		// CachedStrings must have at least 1897 elements for index 1896 to be valid. The range
		// here ends at 38723 + 23 = 38746. A getter appended on the same pattern would start at
		// 38746, with a fourth argument of 1897 − 1747 = 150.
		return CachedStrings[1896] ?? DecodeSegment(1896, 38723, 23, 149);
	}
}
