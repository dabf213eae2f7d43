using System.Management.Automation;

namespace MyBinaryModule
{
    [Cmdlet(VerbsCommon.Get, "EvenOrOdd")]
    public class EvenorOdd : Cmdlet
    {

        int[] num;

        [Parameter(Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The range of numbers to be checked")]
        public int[] Numbers
        {
            get { return num; }
            set { num = value; }
        }

        // Override the ProcessRecord method to report
        // whether each supplied number is even or odd
        // by calling the WriteObject method.
        protected override void ProcessRecord()
        {
            base.ProcessRecord();

            // Runs once per pipeline record, and a positional array binds all its numbers in one
            // record.
            foreach (int i in Numbers)
            {
                // In C#, -3 % 2 is -1, so testing for zero keeps negative odd numbers reported as
                // odd.
                if (i % 2 == 0)
                    WriteObject(i.ToString() + " is even");
                else
                    WriteObject(i.ToString() + " is odd");
            }
        }
    }
}
