using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SEGATools.Encrypt {
	/// <summary>
	/// A 64-bit DES key, written as 16 hexadecimal digits
	/// </summary>
	public class DESKey {
		private static readonly Regex KEY_REGEX = new Regex(@"\A[0-9A-Fa-f]{16}\z");

		public byte[] Key { get; private set; }

		private DESKey(byte[] key) {
			Key = key;
		}

		/// <exception cref="FormatException">if the text is not 16 hexadecimal digits</exception>
		public static DESKey Parse(String key) {
			if(key == null || !KEY_REGEX.IsMatch(key)) {
				throw new FormatException("a DES key must be 16 hexadecimal digits");
			}
			byte[] bytes = new byte[8];
			for(Int32 i = 0; i < bytes.Length; i++) {
				bytes[i] = Byte.Parse(key.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			}
			return new DESKey(bytes);
		}

		public override String ToString() {
			return BitConverter.ToString(Key).Replace("-", "");
		}
	}
}
