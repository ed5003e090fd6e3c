/*
 * Static accessors that each return one string by index, reading CachedStrings at that index first
 * and calling DecodeSegment only when the slot is null. Every call passes DecodeSegment the same
 * index as the cache slot, then a start offset, a length and a fourth integer. Within these
 * accessors the segments sit back to back: each offset equals the previous offset plus the
 * previous length, with no gaps or overlaps. Changing one length or offset therefore shifts the
 * start of every later segment, so edits here must keep the chain intact.
 */
using System.Security;

using Microsoft.Win32;



using Microsoft.Win32.SafeHandles;

internal sealed partial class StringTable
{
	/// <summary>
	/// Worked start of the chain: index 4461 reads length 16 from offset 94294, so 4462 begins at
	/// 94294 + 16 = 94310.
	/// </summary>
	public static string ResourceString4461()
	{
		return CachedStrings[4461] ?? DecodeSegment(4461, 94294, 16, 214);
	}

	public static string ResourceString4462()
	{
		return CachedStrings[4462] ?? DecodeSegment(4462, 94310, 16, 215);
	}

	public static string ResourceString4463()
	{
		return CachedStrings[4463] ?? DecodeSegment(4463, 94326, 16, 216);
	}

	public static string ResourceString4464()
	{
		return CachedStrings[4464] ?? DecodeSegment(4464, 94342, 16, 217);
	}

	public static string ResourceString4465()
	{
		return CachedStrings[4465] ?? DecodeSegment(4465, 94358, 16, 218);
	}

	public static string ResourceString4466()
	{
		return CachedStrings[4466] ?? DecodeSegment(4466, 94374, 16, 219);
	}

	public static string ResourceString4467()
	{
		return CachedStrings[4467] ?? DecodeSegment(4467, 94390, 16, 220);
	}

	public static string ResourceString4468()
	{
		return CachedStrings[4468] ?? DecodeSegment(4468, 94406, 16, 221);
	}

	public static string ResourceString4469()
	{
		return CachedStrings[4469] ?? DecodeSegment(4469, 94422, 16, 222);
	}

	/// <summary>
	/// Still 16-length segments: 4470 starts at 94294 + 9 × 16 = 94438, matching its offset.
	/// </summary>
	public static string ResourceString4470()
	{
		return CachedStrings[4470] ?? DecodeSegment(4470, 94438, 16, 223);
	}

	public static string ResourceString4471()
	{
		return CachedStrings[4471] ?? DecodeSegment(4471, 94454, 16, 224);
	}

	public static string ResourceString4472()
	{
		return CachedStrings[4472] ?? DecodeSegment(4472, 94470, 16, 225);
	}

	public static string ResourceString4473()
	{
		return CachedStrings[4473] ?? DecodeSegment(4473, 94486, 16, 226);
	}

	public static string ResourceString4474()
	{
		return CachedStrings[4474] ?? DecodeSegment(4474, 94502, 16, 227);
	}

	public static string ResourceString4475()
	{
		return CachedStrings[4475] ?? DecodeSegment(4475, 94518, 16, 228);
	}

	public static string ResourceString4476()
	{
		return CachedStrings[4476] ?? DecodeSegment(4476, 94534, 16, 229);
	}

	public static string ResourceString4477()
	{
		return CachedStrings[4477] ?? DecodeSegment(4477, 94550, 16, 230);
	}

	public static string ResourceString4478()
	{
		return CachedStrings[4478] ?? DecodeSegment(4478, 94566, 16, 231);
	}

	public static string ResourceString4479()
	{
		return CachedStrings[4479] ?? DecodeSegment(4479, 94582, 16, 232);
	}

	/// <summary>
	/// Offset for 4480 is 94294 + 19 × 16 = 94598, confirming the run of equal lengths has no gaps.
	/// </summary>
	public static string ResourceString4480()
	{
		return CachedStrings[4480] ?? DecodeSegment(4480, 94598, 16, 233);
	}

	public static string ResourceString4481()
	{
		return CachedStrings[4481] ?? DecodeSegment(4481, 94614, 16, 234);
	}

	public static string ResourceString4482()
	{
		return CachedStrings[4482] ?? DecodeSegment(4482, 94630, 16, 235);
	}

	public static string ResourceString4483()
	{
		return CachedStrings[4483] ?? DecodeSegment(4483, 94646, 16, 236);
	}

	public static string ResourceString4484()
	{
		return CachedStrings[4484] ?? DecodeSegment(4484, 94662, 16, 237);
	}

	public static string ResourceString4485()
	{
		return CachedStrings[4485] ?? DecodeSegment(4485, 94678, 16, 238);
	}

	public static string ResourceString4486()
	{
		return CachedStrings[4486] ?? DecodeSegment(4486, 94694, 16, 239);
	}

	public static string ResourceString4487()
	{
		return CachedStrings[4487] ?? DecodeSegment(4487, 94710, 16, 240);
	}

	public static string ResourceString4488()
	{
		return CachedStrings[4488] ?? DecodeSegment(4488, 94726, 16, 241);
	}

	public static string ResourceString4489()
	{
		return CachedStrings[4489] ?? DecodeSegment(4489, 94742, 16, 242);
	}

	public static string ResourceString4490()
	{
		return CachedStrings[4490] ?? DecodeSegment(4490, 94758, 16, 243);
	}

	public static string ResourceString4491()
	{
		return CachedStrings[4491] ?? DecodeSegment(4491, 94774, 16, 244);
	}

	public static string ResourceString4492()
	{
		return CachedStrings[4492] ?? DecodeSegment(4492, 94790, 16, 245);
	}

	public static string ResourceString4493()
	{
		return CachedStrings[4493] ?? DecodeSegment(4493, 94806, 16, 246);
	}

	public static string ResourceString4494()
	{
		return CachedStrings[4494] ?? DecodeSegment(4494, 94822, 16, 247);
	}

	public static string ResourceString4495()
	{
		return CachedStrings[4495] ?? DecodeSegment(4495, 94838, 16, 248);
	}

	public static string ResourceString4496()
	{
		return CachedStrings[4496] ?? DecodeSegment(4496, 94854, 16, 249);
	}

	public static string ResourceString4497()
	{
		return CachedStrings[4497] ?? DecodeSegment(4497, 94870, 16, 250);
	}

	public static string ResourceString4498()
	{
		return CachedStrings[4498] ?? DecodeSegment(4498, 94886, 16, 251);
	}

	/// <summary>
	/// The fourth argument has risen by one per index from 214 at 4461 to 252 here at 4499.
	/// </summary>
	public static string ResourceString4499()
	{
		return CachedStrings[4499] ?? DecodeSegment(4499, 94902, 16, 252);
	}

	/// <summary>
	/// Between 4499 and 4500 the fourth argument drops from 252 to 3 and then rises by one again,
	/// so it cannot be derived from the index with one fixed difference; keep each value as
	/// written.
	/// </summary>
	public static string ResourceString4500()
	{
		return CachedStrings[4500] ?? DecodeSegment(4500, 94918, 16, 3);
	}

	public static string ResourceString4501()
	{
		return CachedStrings[4501] ?? DecodeSegment(4501, 94934, 16, 4);
	}

	public static string ResourceString4502()
	{
		return CachedStrings[4502] ?? DecodeSegment(4502, 94950, 16, 5);
	}

	public static string ResourceString4503()
	{
		return CachedStrings[4503] ?? DecodeSegment(4503, 94966, 16, 6);
	}

	public static string ResourceString4504()
	{
		return CachedStrings[4504] ?? DecodeSegment(4504, 94982, 16, 7);
	}

	public static string ResourceString4505()
	{
		return CachedStrings[4505] ?? DecodeSegment(4505, 94998, 16, 8);
	}

	public static string ResourceString4506()
	{
		return CachedStrings[4506] ?? DecodeSegment(4506, 95014, 16, 9);
	}

	public static string ResourceString4507()
	{
		return CachedStrings[4507] ?? DecodeSegment(4507, 95030, 16, 10);
	}

	public static string ResourceString4508()
	{
		return CachedStrings[4508] ?? DecodeSegment(4508, 95046, 16, 11);
	}

	public static string ResourceString4509()
	{
		return CachedStrings[4509] ?? DecodeSegment(4509, 95062, 16, 12);
	}

	public static string ResourceString4510()
	{
		return CachedStrings[4510] ?? DecodeSegment(4510, 95078, 16, 13);
	}

	public static string ResourceString4511()
	{
		return CachedStrings[4511] ?? DecodeSegment(4511, 95094, 16, 14);
	}

	public static string ResourceString4512()
	{
		return CachedStrings[4512] ?? DecodeSegment(4512, 95110, 16, 15);
	}

	/// <summary>
	/// Last of the 16-length run: 4513 starts at 94294 + 52 × 16 = 95126 and ends at 95142.
	/// </summary>
	public static string ResourceString4513()
	{
		return CachedStrings[4513] ?? DecodeSegment(4513, 95126, 16, 16);
	}

	/// <summary>
	/// First length other than 16: 28 from 95142, so 4515 starts at 95142 + 28 = 95170.
	/// </summary>
	public static string ResourceString4514()
	{
		return CachedStrings[4514] ?? DecodeSegment(4514, 95142, 28, 17);
	}

	public static string ResourceString4515()
	{
		return CachedStrings[4515] ?? DecodeSegment(4515, 95170, 25, 18);
	}

	/// <summary>
	/// Two length-4 segments follow one another: 95195 + 4 = 95199, then 95199 + 4 = 95203.
	/// </summary>
	public static string ResourceString4516()
	{
		return CachedStrings[4516] ?? DecodeSegment(4516, 95195, 4, 19);
	}

	public static string ResourceString4517()
	{
		return CachedStrings[4517] ?? DecodeSegment(4517, 95199, 4, 20);
	}

	public static string ResourceString4518()
	{
		return CachedStrings[4518] ?? DecodeSegment(4518, 95203, 13, 21);
	}

	public static string ResourceString4519()
	{
		return CachedStrings[4519] ?? DecodeSegment(4519, 95216, 12, 22);
	}

	/// <summary>
	/// Longest segment here, length 56 from 95228, ending exactly where 4521 begins at 95284.
	/// </summary>
	public static string ResourceString4520()
	{
		return CachedStrings[4520] ?? DecodeSegment(4520, 95228, 56, 23);
	}

	public static string ResourceString4521()
	{
		return CachedStrings[4521] ?? DecodeSegment(4521, 95284, 7, 24);
	}

	/// <summary>
	/// Length 51 from 95291, so 4523 starts at 95291 + 51 = 95342.
	/// </summary>
	public static string ResourceString4522()
	{
		return CachedStrings[4522] ?? DecodeSegment(4522, 95291, 51, 25);
	}

	public static string ResourceString4523()
	{
		return CachedStrings[4523] ?? DecodeSegment(4523, 95342, 7, 26);
	}

	/// <summary>
	/// Lengths now vary between 6 and 7: this one takes 6 from 95349, putting 4525 at 95355.
	/// </summary>
	public static string ResourceString4524()
	{
		return CachedStrings[4524] ?? DecodeSegment(4524, 95349, 6, 27);
	}

	public static string ResourceString4525()
	{
		return CachedStrings[4525] ?? DecodeSegment(4525, 95355, 7, 28);
	}

	public static string ResourceString4526()
	{
		return CachedStrings[4526] ?? DecodeSegment(4526, 95362, 7, 29);
	}

	public static string ResourceString4527()
	{
		return CachedStrings[4527] ?? DecodeSegment(4527, 95369, 7, 30);
	}

	public static string ResourceString4528()
	{
		return CachedStrings[4528] ?? DecodeSegment(4528, 95376, 7, 31);
	}

	public static string ResourceString4529()
	{
		return CachedStrings[4529] ?? DecodeSegment(4529, 95383, 7, 32);
	}

	public static string ResourceString4530()
	{
		return CachedStrings[4530] ?? DecodeSegment(4530, 95390, 7, 33);
	}

	public static string ResourceString4531()
	{
		return CachedStrings[4531] ?? DecodeSegment(4531, 95397, 7, 34);
	}

	/// <summary>
	/// Length 6 from 95404 ends at 95410, where the final accessor begins.
	/// </summary>
	public static string ResourceString4532()
	{
		return CachedStrings[4532] ?? DecodeSegment(4532, 95404, 6, 35);
	}

	/// <summary>
	/// Last accessor in this part: length 6 from 95410, so its segment ends at 95416.
	/// </summary>
	public static string ResourceString4533()
	{
		return CachedStrings[4533] ?? DecodeSegment(4533, 95410, 6, 36);
	}
}
