// EncryptionKey: the key a file format is encrypted with, picked by KeyType. The code names its
// keys by their own key names (cvJ4Fg98K58d, ...); the readable names are the same keys under
// the names of the formats that use them, as the writers and readers of each format pair them.
namespace Torriro.Common
{
	public class EncryptionKey
	{
		public enum KeyType
		{
			cvJ4Fg98K58d,
			xmJR370fV8e,
			Mm4i9fOK4T3s,
			FJH84K9nvJ93,
			nJUT7g9GKr3x,
			iUy97Hnk324S,
			H3irn49O3P6U,
			CutArtUnmartable,
			TorriroFrameshop,
			Ticket,
			SQL,

			// Designs (WZX): saved, put in content packages and read back under these names.
			Custom = cvJ4Fg98K58d,
			WZX = cvJ4Fg98K58d,
			ProjectFile = cvJ4Fg98K58d,
			NormalKey = cvJ4Fg98K58d,
			// Cut art (WCX).
			CutArt = xmJR370fV8e,
			WCX = xmJR370fV8e,
			ProjectKey = xmJR370fV8e,
			// Letter mats (LMX).
			LetterMat = Mm4i9fOK4T3s,
			LMX = Mm4i9fOK4T3s,
			FontKey = Mm4i9fOK4T3s,
			// Ornaments (BRK).
			CUTCON = FJH84K9nvJ93,
			OrnamentKey = FJH84K9nvJ93,
			// Ornament templates (BRX, .wpo).
			Wpo = nJUT7g9GKr3x,
			BoxKey = nJUT7g9GKr3x,
			// Box designs (WBX).
			Box = iUy97Hnk324S,
			// Paths (WPX).
			PATH_FILE = H3irn49O3P6U
		}

		private static readonly string[] KeyNames = {
			nameof(KeyType.cvJ4Fg98K58d), nameof(KeyType.xmJR370fV8e), nameof(KeyType.Mm4i9fOK4T3s), nameof(KeyType.FJH84K9nvJ93),
			nameof(KeyType.nJUT7g9GKr3x), nameof(KeyType.iUy97Hnk324S), nameof(KeyType.H3irn49O3P6U), nameof(KeyType.CutArtUnmartable),
			nameof(KeyType.TorriroFrameshop), nameof(KeyType.Ticket), nameof(KeyType.SQL) };

		public EncryptionKey(KeyType keyType)
		{
			Type = keyType;
		}

		public KeyType Type { get; private set; }

		/// <summary>
		/// The key's own name, which the cipher's key is made from (an alias gives the name of the
		/// key it stands for).
		/// </summary>
		internal string Name
		{
			get { return KeyNames[(int)Type]; }
		}
	}
}
