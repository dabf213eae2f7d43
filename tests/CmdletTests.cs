/*
 * Tests that import the built module into a fresh PowerShell instance, run cmdlets from script
 * text and compare the string form of each output object in order.
 */
using System;
using System.IO;
using System.Linq;
using System.Management.Automation;
using Xunit;

public class CmdletTests
{
    static PowerShell Run(string script)
    {
        var ps = PowerShell.Create();
        // The module is imported from the test output directory ahead of every script.
        ps.AddScript("Import-Module '" + Path.Combine(AppContext.BaseDirectory, "MyBinaryModule.dll") + "'; " + script);
        return ps;
    }

    static string[] Output(string script)
    {
        using var ps = Run(script);
        return ps.Invoke().Select(o => o.ToString()).ToArray();
    }

    [Fact]
    public void ValidateEmailAddress()
    {
        Assert.Equal(new[] { "True", "False", "False", "False", "True" },
            Output("'someone@example.com', 'no-at-sign', '', 'x someone@example.com y', 'a@1and1.com' | Validate-EmailAddress"));
        // Expects only the EmailAddress property to be validated, so Name's valid address still
        // gives False.
        Assert.Equal(new[] { "True", "False" }, Output("[pscustomobject]@{ EmailAddress = 'a.b@mail.org' }, "
            + "[pscustomobject]@{ EmailAddress = 'no-at-sign'; Name = 'a.b@mail.org' } | Validate-EmailAddress"));
        // Uses Run rather than Output so Streams stays readable after Invoke.
        using var ps = Run("Validate-EmailAddress someone@example.com -Verbose");
        ps.Invoke();
        Assert.Equal("Validating Email Address: someone@example.com", ps.Streams.Verbose.Single().Message);
    }

    [Fact]
    public void GetEvenOrOdd()
    {
        // Two statements, one with arguments and one piped, whose outputs arrive in sequence.
        Assert.Equal(new[] { "1 is odd", "2 is even", "-3 is odd", "0 is even", "7 is odd" },
            Output("Get-EvenOrOdd 1,2,-3; 0, 7 | Get-EvenOrOdd"));
    }
}
