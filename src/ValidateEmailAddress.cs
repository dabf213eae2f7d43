using System.Management.Automation;
using System.Text.RegularExpressions;

namespace MyBinaryModule {
    // Declare the class as a cmdlet and specify the
    // appropriate verb and noun for the cmdlet name.
    [Cmdlet("Validate", "EmailAddress")]
    public class ValidateEmailAddress : Cmdlet {
        private string Email;

        // Declare the parameters for the cmdlet.
        [Parameter(Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The E-mail address to validate")]
        public string EmailAddress {
            get { return Email; }
            set { Email = value; }
        }

        // Override the ProcessRecord method to check
        // the supplied e-mail address and write out
        // the result by calling the WriteObject
        // method.
        protected override void ProcessRecord() {
            base.ProcessRecord();
            WriteVerbose("Validating Email Address: " + EmailAddress);
            WriteDebug("Validating Email Address: " + EmailAddress);
            Regex rx = new Regex(@"^([\w.+'-]+@([a-zA-Z0-9_-]+?\.)+[a-zA-Z_-]{2,})\z");
            // Runs once per piped address, writing one Boolean per input.
            WriteObject(rx.IsMatch(EmailAddress));
        }
    }
}
