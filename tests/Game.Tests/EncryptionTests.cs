/*
 * Round-trips several coin counts, zero included, through EncryptionHandler64, and checks that
 * putting z in place of the first letter of the second dash-separated part makes Decrypt return 0.
 */
using Xunit;

// The coin balance is stored as letters through EncryptionHandler64.
public class EncryptionTests
{
	[Fact]
	public void EncryptedValueDecryptsToTheSameValue()
	{
		foreach (int coins in new[] { 0, 5, 150, 98765 })
			Assert.Equal(coins, EncryptionHandler64.Decrypt(EncryptionHandler64.Encrypt(coins.ToString())));
	}

	[Fact]
	public void LetterOutsideTheDigitMapDecryptsToZero()
	{
		string[] parts = EncryptionHandler64.Encrypt("150").Split('-');
		parts[1] = "z" + parts[1].Substring(1);
		Assert.Equal(0, EncryptionHandler64.Decrypt(string.Join("-", parts)));
	}
}
