/*
 * These xUnit tests drive the built program as a user would, through the `script` utility, by
 * sending a fixed string of keystrokes and checking substrings of the captured output. Futtat
 * handles each run: it starts the process, sends all keys, closes input, collects output and
 * waits. Each test then asserts on queue numbers, listings or window messages.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Xunit;

namespace _23_Soros.Tests
{
    public class PostaTests
    {
        // A program egy pszeudoterminálban fut, ahogy a felhasználó indítja; minden feladat után egy további billentyűre vár.
        static string Futtat(string billentyűk)
        {
            // `script -q -e -c` runs the command under a pseudoterminal, quietly, passing the
            // child's exit code through; the /dev/null argument discards the typescript log.
            ProcessStartInfo psi = new ProcessStartInfo("script", "-qec \"dotnet 23_Soros.dll\" /dev/null")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(billentyűk);
                // Closing stdin sends end-of-input once the keys run out.
                p.StandardInput.Close();
                // Reading starts before waiting, so a full output pipe cannot block the child
                // while WaitForExit runs.
                Task<string> kimenet = p.StandardOutput.ReadToEndAsync();
                bool leállt = p.WaitForExit(20000);
                if (!leállt)
                {
                    // Kill(true) also ends the dotnet child started under script.
                    p.Kill(true);
                }
                Assert.True(leállt, "A program nem állt le");
                // The pseudoterminal writes CRLF line endings, so the CRs are removed to let
                // assertions match plain "\n".
                return kimenet.Result.Replace("\r", "");
            }
        }

        [Fact]
        public void ÚjCsekk_ElsőSorszám()
        {
            Assert.Contains("Ön a csekk befizetést választotta\nAz ön sorszáma: 1", Futtat("1x0x"));
        }

        [Fact]
        public void ÚjLevél_KözösSzámláló()
        {
            // The letter after a check gets number 2, so both queues draw from one counter.
            Assert.Contains("Ön a levél feladást választotta\nAz ön sorszáma: 2", Futtat("1x2x0x"));
        }

        [Fact]
        public void Listáz_SorokKülön()
        {
            Assert.Contains("Levél feladásra várakozók:2 4 \nCsekk befizetésre várakozók:1 3 ", Futtat("1x2x1x2x3x0x"));
        }

        [Fact]
        public void ÜgyfélAblak1_ElsőCsekk()
        {
            string kimenet = Futtat("4x1x1x4x0x");
            Assert.Contains("1. Ablak - Csekk befizetés\nNincs várakozó ügyfél", kimenet);
            Assert.Contains("1. Ablak - Csekk befizetés\nKérjük a következő ügyfelet: 1", kimenet);
        }

        [Fact]
        public void ÜgyfélAblak2_ElsőLevél()
        {
            string kimenet = Futtat("5x2x2x5x0x");
            Assert.Contains("2. Ablak - Levél feladás\nNincs várakozó ügyfél", kimenet);
            Assert.Contains("2. Ablak - Levél feladás\nKérjük a következő ügyfelet: 1", kimenet);
        }

        [Fact]
        public void ÜgyfélAblak3_KisebbSorszám()
        {
            // The queue holds check 1, letter 2 and check 3, and window 3 serves 1, 2, 3 in order.
            // Letter 4 is served next, then the post office is empty.
            string kimenet = Futtat("1x2x1x6x6x6x2x6x6x0x");
            Assert.Contains("Kérjük a következő ügyfelet (csekk befizetés): 1", kimenet);
            Assert.Contains("Kérjük a következő ügyfelet: 2", kimenet);
            Assert.Contains("Kérjük a következő ügyfelet (csekk): 3", kimenet);
            Assert.Contains("Kérjük a következő ügyfelet (levél): 4", kimenet);
            Assert.Contains("Nincs várakozó ügyfél (üres a posta)", kimenet);
        }

        [Fact]
        public void Bezár_ProgramVége()
        {
            // Keys after 0 are not handled, so the 1 issues no number.
            Assert.DoesNotContain("Az ön sorszáma", Futtat("0x1x"));
        }
    }
}
