/// <summary>
/// Provides symmetric DES encryption helpers in two pairs. EncryptText and DecryptText take an
/// ASCII string key that serves as both key and IV, and exchange ciphertext as text of hex byte
/// pairs. EncryptWithMd5Prefix and DecryptWithMd5Check prepend a 16-byte MD5 hash to the UTF-8
/// plaintext, exchange Base64 text, and check the hash on the way back. That second pair delegates
/// to EncryptBytes and DecryptBytes, which run the stream transform and report a
/// CryptographicException by printing it and returning null. GenerateKey makes string keys that
/// survive the ASCII round trip the text pair relies on.
/// </summary>
internal static class DesCrypto {
    public static string GenerateKey() {
        // DES.Create() is cast to the provider type, whose constructor has already filled Key with
        // random bytes.
        System.Security.Cryptography.DESCryptoServiceProvider provider = (System.Security.Cryptography.DESCryptoServiceProvider)System.Security.Cryptography.DES.Create();
        byte[] key = provider.Key;
        for (int i = 0; i < key.Length; i++) {
            // Clearing the high bit keeps each byte in 0..127 (for example 0xC5 becomes 0x45), so
            // ASCII decoding here and ASCII.GetBytes in the text methods return the same 8 bytes.
            key[i] &= 0x7F;
        }
        return System.Text.Encoding.ASCII.GetString(key);
    }

    public static string EncryptText(string text, string key) {
        byte[] plainBytes = System.Text.Encoding.UTF8.GetBytes(text);
        System.Security.Cryptography.DESCryptoServiceProvider provider = new System.Security.Cryptography.DESCryptoServiceProvider();
        // The key string must encode to exactly the DES key size of 8 bytes, or the Key and IV
        // setters throw.
        provider.Key = System.Text.Encoding.ASCII.GetBytes(key);
        provider.IV = System.Text.Encoding.ASCII.GetBytes(key);
        System.Security.Cryptography.ICryptoTransform encryptor = provider.CreateEncryptor();
        byte[] cipherBytes = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
        // Produces two uppercase hex digits per byte joined by separators; with padding, 5
        // plaintext bytes give one 8-byte block.
        return System.BitConverter.ToString(cipherBytes);
    }

    public static string DecryptText(string text, string key) {
        // Splits on each character of the looked-up string, which must match the separators
        // EncryptText emits, and then parses every part as a single hex byte.
        string[] hexParts = text.Split(StringResolver.LookupString(-533403438).ToCharArray());
        byte[] cipherBytes = new byte[hexParts.Length];
        int index;
        for (index = 0; index < hexParts.Length; index++) {
            cipherBytes[index] = byte.Parse(hexParts[index], System.Globalization.NumberStyles.HexNumber);
        }
        System.Security.Cryptography.DESCryptoServiceProvider provider = new System.Security.Cryptography.DESCryptoServiceProvider();
        provider.Key = System.Text.Encoding.ASCII.GetBytes(key);
        provider.IV = System.Text.Encoding.ASCII.GetBytes(key);
        System.Security.Cryptography.ICryptoTransform decryptor = provider.CreateDecryptor();
        byte[] plainBytes = decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
        return System.Text.Encoding.UTF8.GetString(plainBytes);
    }

    public static string EncryptWithMd5Prefix(string text, byte[] key, byte[] iv) {
        byte[] plainBytes = System.Text.Encoding.UTF8.GetBytes(text);
        byte[] hash = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(plainBytes);
        // Layout is hash first, then text: "abc" gives 16 + 3 = 19 bytes, padded by encryption to
        // 24, which is 32 Base64 characters.
        byte[] combined = new byte[plainBytes.Length + hash.Length];
        System.Array.Copy(hash, 0, combined, 0, hash.Length);
        System.Array.Copy(plainBytes, 0, combined, hash.Length, plainBytes.Length);
        byte[] encrypted = EncryptBytes(combined, key, iv);
        if (encrypted == null) {
            return null;
        }
        return System.Convert.ToBase64String(encrypted);
    }

    public static byte[] EncryptBytes(byte[] data, byte[] key, byte[] iv) {
        try {
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, new System.Security.Cryptography.DESCryptoServiceProvider().CreateEncryptor(key, iv), System.Security.Cryptography.CryptoStreamMode.Write);
            byte[] input = data;
            cryptoStream.Write(input, 0, input.Length);
            // FlushFinalBlock writes the padded last block, so the stream must be flushed before
            // ToArray or that block is lost.
            cryptoStream.FlushFinalBlock();
            byte[] result = memoryStream.ToArray();
            cryptoStream.Close();
            memoryStream.Close();
            return result;
        } catch (System.Security.Cryptography.CryptographicException ex) {
            System.Console.WriteLine(StringResolver.LookupString(-533403430), ex.Message);
            return null;
        }
    }

    public static string DecryptWithMd5Check(string text, byte[] key, byte[] iv) {
        byte[] decrypted = System.Convert.FromBase64String(text);
        decrypted = DecryptBytes(decrypted, key, iv);
        if (decrypted == null) {
            return null;
        }
        int trailingZeros = 0;
        int index;
        // Counts zero bytes at the end, stopping before index 0; they are excluded from the
        // plaintext that gets hashed.
        for (index = decrypted.Length - 1; index > 0; index--) {
            if (decrypted[index] != 0) {
                break;
            }
            trailingZeros++;
        }
        byte[] storedHash = new byte[16];
        // The decrypted data must hold at least the 16 hash bytes plus any trailing zeros; for 19
        // bytes with none, the plaintext is 3 bytes.
        byte[] plainBytes = new byte[decrypted.Length - storedHash.Length - trailingZeros];
        System.Array.Copy(decrypted, 0, storedHash, 0, storedHash.Length);
        System.Array.Copy(decrypted, storedHash.Length, plainBytes, 0, plainBytes.Length);
        byte[] computedHash = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(plainBytes);
        if (computedHash.Length != storedHash.Length) {
            return null;
        }
        // Any differing byte rejects the message with null rather than returning unverified text.
        for (int i = 0; i < storedHash.Length; i++) {
            if (computedHash[i] != storedHash[i]) {
                return null;
            }
        }
        return System.Text.Encoding.UTF8.GetString(plainBytes);
    }

    public static byte[] DecryptBytes(byte[] data, byte[] key, byte[] iv) {
        try {
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(data);
            System.Security.Cryptography.DESCryptoServiceProvider provider = new System.Security.Cryptography.DESCryptoServiceProvider();
            System.Security.Cryptography.ICryptoTransform decryptor = provider.CreateDecryptor(key, iv);
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
            // Decrypted output is never longer than the ciphertext, so a buffer of the same length
            // is enough.
            byte[] output = new byte[data.Length];
            int length = 0;
            int read;
            while ((read = cryptoStream.Read(output, length, output.Length - length)) > 0) {
                length += read;
            }
            cryptoStream.Close();
            memoryStream.Close();
            decryptor.Dispose();
            provider.Dispose();
            // Trims the buffer to the bytes actually read, for example from 24 to 19 once padding
            // is removed.
            System.Array.Resize(ref output, length);
            return output;
        } catch (System.Security.Cryptography.CryptographicException ex) {
            System.Console.WriteLine(StringResolver.LookupString(-533403430), ex.Message);
            return null;
        }
    }
}
