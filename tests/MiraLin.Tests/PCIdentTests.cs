/*
 * Calls PCIdent's public static methods through reflection, because the type is internal to the
 * program assembly. The tests check that the processor key is the same and non-empty on two calls
 * and no longer than 50 characters, that the C: volume serial is exactly eight upper-case hex
 * digits, and that the board serial is not blank.
 */
using System.Reflection;
using Xunit;

namespace MiraLin.Tests
{
    /// <summary>PCIdent asks WMI (the System.Management stand-in under Mono) for the processor and C: volume.</summary>
    public class PCIdentTests
    {
        static string Call(string method)
        {
            // PCIdent is internal to the program.
            var type = typeof(MiraLin.Classes.SendMail).Assembly.GetType("MiraLin.Classes.PCIdent", true);
            // Each method named here is expected to be public, static, parameterless and to return
            // a string; Invoke is passed null for both the instance and the arguments.
            return (string)type.GetMethod(method, BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
        }

        [Fact]
        public void ProcessorIdIsTheSameNonEmptyKeyTwice()
        {
            string first = Call("GetProcessorID");
            string second = Call("GetProcessorID");
            Assert.False(string.IsNullOrWhiteSpace(first));
            Assert.Equal(first, second);
            Assert.True(first.Length <= 50);
        }

        [Fact]
        public void VolumeSerialOfCIsEightHexDigits()
        {
            // The anchors mean the whole value must be eight upper-case hex digits, with no
            // separator and no lower case.
            Assert.Matches("^[0-9A-F]{8}$", Call("VolumeSerialNumber"));
        }

        [Fact]
        public void BoardSerialGivesAnAnswer()
        {
            Assert.False(string.IsNullOrWhiteSpace(Call("GetBoardSerNo")));
        }
    }
}
