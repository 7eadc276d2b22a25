using System;
using System.Text;
using Xunit;

/// <summary>
/// DesCrypto: DES text round trips and the MD5 check.
/// </summary>
public class DesCryptoTests
{
    [Fact]
    public void EncryptTextGivesDashedHexThatDecryptTextTurnsBack()
    {
        string cipher = DesCrypto.EncryptText("Webcam 写真 #1", "k3y-8chr");

        // The ciphertext must be upper-case hex byte pairs joined by dashes, which is the form
        // BitConverter.ToString gives.
        Assert.Matches("^[0-9A-F]{2}(-[0-9A-F]{2})+$", cipher);
        Assert.Equal("Webcam 写真 #1", DesCrypto.DecryptText(cipher, "k3y-8chr"));
    }

    [Fact]
    public void GenerateKeyGivesTheKeyItMadeWithNoByteLostToQuestionMarks()
    {
        int questionMarks = 0;
        for (int i = 0; i < 20; i++)
        {
            string key = DesCrypto.GenerateKey();
            Assert.Equal(8, key.Length);
            // This counts '?' over 20 keys of 8 characters, 160 in all. Ten or more fails, because
            // a key byte lost in a lossy text conversion shows as '?'.
            questionMarks += key.Split('?').Length - 1;
            Assert.Equal("key test", DesCrypto.DecryptText(DesCrypto.EncryptText("key test", key), key));
        }
        Assert.True(questionMarks < 10, questionMarks + " of 160 characters are '?'");
    }

    [Fact]
    public void Md5PrefixedTextRoundTripsAndAChangedCiphertextGivesNull()
    {
        byte[] key = Encoding.ASCII.GetBytes("abcdefgh");
        byte[] iv = Encoding.ASCII.GetBytes("12345678");
        string cipher = DesCrypto.EncryptWithMd5Prefix("meet at noon", key, iv);

        Assert.Equal("meet at noon", DesCrypto.DecryptWithMd5Check(cipher, key, iv));

        byte[] changed = Convert.FromBase64String(cipher);
        // Flipping one bit of the fourth byte must fail the MD5 check and give null, as a wrong
        // key must.
        changed[3] ^= 0x10;
        Assert.Null(DesCrypto.DecryptWithMd5Check(Convert.ToBase64String(changed), key, iv));
        Assert.Null(DesCrypto.DecryptWithMd5Check(cipher, Encoding.ASCII.GetBytes("hgfedcba"), iv));
    }
}
