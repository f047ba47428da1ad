/*
 * Implements the XTEA block cipher on one 64-bit block held as two uints, rewriting the array in
 * place with a 128-bit key given as four uints. Both directions run 32 rounds, and Decrypt undoes
 * Encrypt by replaying the rounds backwards.
 */
namespace EvmeVio.Application.Dongle.MatrixDongle
{
	/// <summary>
	/// Stellt statische Methoden zum Ver- und Entschluesseln
	/// von Daten mit dem Algorithmus XTEA.
	/// </summary>
	public class MXTEA
	{
        public static void Encrypt(uint[] data, uint[] key)
        {
            //Results of encryption
            uint y = data[0];
            uint z = data[1];

            //Summing
            uint sum = 0;

            //Delta
            uint delta = 0x9E3779B9;

            uint n = 32;

            uint i;
            //Cycle
            for (i = 0; i < n; i++)
            {
                y += (((z << 4) ^ (z >> 5)) + z) ^ (sum + key[(sum & 3)]);
                sum += delta;
                z += (((y << 4) ^ (y >> 5)) + y) ^ (sum + key[((sum >> 11) & 3)]);
            }

            data[0] = y;
            data[1] = z;
        }

        public static void Decrypt(uint[] data, uint[] key)
        {
            //Results of decryption
            uint y = data[0];
            uint z = data[1];

            //Summing
            uint sum = 0xC6EF3720;
            //Delta
            uint delta = 0x9E3779B9;

            uint n = 32;

            uint i;

            for (i = 0; i < n; i++)
            {
                z -= (((y << 4) ^ (y >> 5)) + y) ^ (sum + key[((sum >> 11) & 3)]);
                sum -= delta;
                y -= (((z << 4) ^ (z >> 5)) + z) ^ (sum + key[sum & 3]);
            }

            data[0] = y;
            data[1] = z;
        }
	}
}
