/*
 * Derives a Base64 PBKDF2 hash of a password with a salt. On registration, the one-argument
 * constructor draws a fresh random salt, which is stored alongside Hash through GetSalt. On login,
 * the provider is rebuilt from the entered password and the stored salt, and CheckHash compares
 * the result with the stored hash.
 */
using System;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Cryptography.KeyDerivation;

namespace hospital.App_Code
{
    public class PasswordProvider
    {
        private byte[] Salt;
        public string Hash{get;}
        static private readonly int _SaltLength = 10;
        public PasswordProvider(string password){
            Salt = GenerateSalt();
            Hash = GenerateHash(password, Salt);
        }
        public PasswordProvider(string password, string salt){
            // Throws FormatException if the stored salt is not valid Base64.
            Salt = Convert.FromBase64String(salt);
            Hash = GenerateHash(password, Salt);
        }
        private byte[] GenerateSalt()
        {
            RNGCryptoServiceProvider provider = new RNGCryptoServiceProvider();
            byte[] salt = new byte[_SaltLength];
            provider.GetBytes(salt);
            return salt;
        }
        private string GenerateHash(string password, byte[] salt)
        {
            // HMAC-SHA512 with 10000 iterations yields 256/8 = 32 bytes, which encode to 44 Base64
            // characters.
            return Convert.ToBase64String(KeyDerivation.Pbkdf2(
            password: password,
            salt: salt,
            prf: KeyDerivationPrf.HMACSHA512,
            iterationCount: 10000,
            numBytesRequested: 256/8
            ));
        }
        public string GetSalt(){
            return Convert.ToBase64String(Salt);
        }
        public bool CheckHash(string hash){
            // An ordinal string comparison of the two Base64 hashes.
            if(Hash.Equals(hash)){
                return true;
            }else{
                return false;
            }
        }
    }
}
