/*
 * Tests whether every flag in toCheck is set; for example, Both.BitOn(Server) is true because 3 &
 * 2 == 2.
 */
namespace com.zalronex.coreext.metadata.core
{
	public static class eRunAtExtension
	{
		public static bool BitOn(this eRunAt value, eRunAt toCheck)
		{
			return (value & toCheck) == toCheck;
		}

	}
}
