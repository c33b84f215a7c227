using System;
using System.IO;
using System.Security.Cryptography;
using SEGATools.UserProcess;

namespace SEGATools.Encrypt {
	/// <summary>
	/// Encrypts or decrypts a file into another with a DES key, ECB, without padding
	/// </summary>
	public class DesEncryptDecryptTool : UserProcessBase {
		private static readonly Int32 BUFFER_SIZE = 64 * 1024;
		private static readonly Int32 BLOCK_SIZE = 8;

		public void EncryptAsync(String inputFile, String outputFile, DESKey key, Guid taskId) {
			StartTask(taskId, id => Transform(inputFile, outputFile, key, true, id));
		}

		public void DecryptAsync(String inputFile, String outputFile, DESKey key, Guid taskId) {
			StartTask(taskId, id => Transform(inputFile, outputFile, key, false, id));
		}

		private void Transform(String inputFile, String outputFile, DESKey key, Boolean encrypt, Guid taskId) {
			SetResourceName(taskId, inputFile);
			NotifyUpdateUIView(taskId, UserProcessUpdateUIViewEventArgs.UserProgressUIStyle.ONE_BAR_WITH_PERCENTAGE);
			using(DES des = DES.Create()) {
				des.Mode = CipherMode.ECB;
				des.Padding = PaddingMode.None;
				using(ICryptoTransform transform = encrypt ? des.CreateEncryptor(key.Key, null) : des.CreateDecryptor(key.Key, null))
				using(FileStream input = File.OpenRead(inputFile)) {
					if(input.Length % BLOCK_SIZE != 0) {
						throw new InvalidDataException(String.Format("the file length must be a multiple of {0} bytes", BLOCK_SIZE));
					}
					using(FileStream output = File.Create(outputFile)) {
						byte[] buffer = new byte[BUFFER_SIZE];
						byte[] result = new byte[BUFFER_SIZE];
						for(Int32 read; (read = input.Read(buffer, 0, buffer.Length)) > 0; ) {
							if(IsCancelled(taskId)) {
								return;
							}
							output.Write(result, 0, transform.TransformBlock(buffer, 0, read, result, 0));
							NotifyProgressChanged(taskId, (Int32)(input.Position * 100 / input.Length), 0, inputFile, outputFile);
						}
					}
				}
			}
		}
	}
}
