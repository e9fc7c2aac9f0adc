/*
 * A command-line walk through the client. It sends one text message to every given address, then
 * one multimedia message made of that text plus a file. It prints the gateway's licence text and
 * the status of each service the gateway reports. Last, it calls an ExamplePlugin's callbacks
 * itself, as the gateway would, with the ids just sent and made-up Delivered reports. Exit code 0
 * means every step passed, 1 that one threw (its message goes to standard error), and 2 a usage
 * error.
 */
using System;

namespace OpenMas.Example
{
    /// <summary>
    /// Sends a text and a multimedia message through the gateway, prints its licence and status,
    /// then does the gateway's part for a plug-in.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Five fixed arguments come first and at least one address must follow, so six is the
            // fewest; seven arguments, for example, give two addresses.
            if (args.Length < 6)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- URL APPLICATIONID PASSWORD TEXT FILE ADDRESS...");
                return 2;
            }
            // Trimming a trailing slash keeps the service paths joined below from holding a double
            // slash.
            string url = args[0].TrimEnd('/');
            string applicationId = args[1];
            string password = args[2];
            string text = args[3];
            string file = args[4];
            string[] addresses = new string[args.Length - 5];
            Array.Copy(args, 5, addresses, 0, addresses.Length);
            try
            {
                Sms sms = new Sms(url + "/sms");
                Mms mms = new Mms(url + "/mms");
                string smsId = sms.SendMessage(addresses, text, "", applicationId, password);
                Console.WriteLine("SMS sent: " + smsId);

                // The text part is given a type and id here because the tests show the builder
                // refusing a part with an empty ContentId or no ContentType, while a file part
                // takes both from its file name and extension.
                MmsContent textPart = MmsContent.CreateFromstring(text);
                textPart.ContentType = MmsConst.TEXT;
                textPart.ContentId = "text.txt";
                MmsContent filePart = MmsContent.CreateFromFile(file);
                // CreateFromFile gives null for a file it cannot read, so this turns that into an
                // error that ends with exit code 1.
                if (filePart == null)
                {
                    throw new Exception("Cannot read " + file);
                }
                MmsBuilder builder = new MmsBuilder();
                builder.AddContent(textPart);
                builder.AddContent(filePart);
                string mmsId = mms.SendMessage(addresses, "OpenMas example", builder.BuildContentToXml(), "", applicationId, password);
                Console.WriteLine("MMS sent: " + mmsId);

                SystemService system = new SystemService(url + "/system");
                Console.WriteLine("Licence: " + system.GetLicenseInfo());
                foreach (SystemServiceInfo service in system.GetSystemService(applicationId, password))
                {
                    Console.WriteLine("Service " + service.ServiceName + ": memory " + service.MemorySize + " bytes, " + service.ServiceThreads.Length + " threads");
                }

                PluginBase plugin = new ExamplePlugin(sms, mms);
                Console.WriteLine("Plug-in available: " + plugin.IsAvailable());
                plugin.NotifySms(smsId);
                plugin.NotifyMms(mmsId);
                // Only the first address is used in the made-up reports.
                plugin.NotifySmsDeliveryReport(new DeliveryReport(smsId, addresses[0], applicationId, DeliveryStatus.Delivered, "0"));
                plugin.NotifyMmsDeliveryReport(new DeliveryReport(mmsId, addresses[0], applicationId, DeliveryStatus.Delivered, "0"));
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
