// Stand-in for the Outlook interop assembly (Outlook automation over COM does not exist here).
// It declares the members the project calls. Outlook is a host program that is not installed:
// creating an Application fails the way COM does when Outlook is missing.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlItemType { olMailItem = 0 }
	public enum OlBodyFormat { olFormatPlain = 1, olFormatHTML = 2 }
	public enum OlAttachmentType { olByValue = 1 }

	public class Application
	{
		public Application()
		{
			// REGDB_E_CLASSNOTREG: what COM answers when Outlook is not installed.
			throw new COMException("Microsoft Outlook is not installed on this machine.", unchecked((int)0x80040154));
		}

		public object CreateItem(OlItemType ItemType) => throw new InvalidOperationException();
		public Explorer ActiveExplorer() => throw new InvalidOperationException();
	}

	public interface Explorer
	{
		Selection Selection { get; }
	}

	public interface Selection : IEnumerable
	{
		int Count { get; }
		object this[object Index] { get; }
	}

	public interface Inspector
	{
		dynamic WordEditor { get; }
	}

	public interface MailItem
	{
		string To { get; set; }
		string CC { get; set; }
		string BCC { get; set; }
		string Subject { get; set; }
		string Body { get; set; }
		string HTMLBody { get; set; }
		OlBodyFormat BodyFormat { get; set; }
		Attachments Attachments { get; }
		Inspector GetInspector { get; }
		Recipients Recipients { get; }
		string SenderEmailType { get; }
		string SenderEmailAddress { get; }
		string SenderName { get; }
		DateTime CreationTime { get; }
		MailItem Reply();
		void Display(object Modal);
	}

	public interface Attachments : IEnumerable
	{
		Attachment Add(object Source, object Type, object Position, object DisplayName);
	}

	public interface Attachment
	{
		string FileName { get; }
		void SaveAsFile(string Path);
	}

	public interface Recipients : IEnumerable
	{
		int Count { get; }
		Recipient this[object Index] { get; }
	}

	public interface Recipient
	{
		string Address { get; }
		AddressEntry AddressEntry { get; }
	}

	public interface AddressEntry
	{
		ExchangeUser GetExchangeUser();
	}

	public interface ExchangeUser
	{
		string PrimarySmtpAddress { get; }
	}
}
