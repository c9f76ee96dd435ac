// Stand-in for Chilkat (MailMan, Email, Ftp2): only the members that this product's code calls.
// Chilkat components work only once unlocked with a purchased code; this stand-in has none, so UnlockComponent refuses
// and the network calls fail with LastErrorText saying so.
using System.IO;

namespace Chilkat {
	public class MailMan {
		const string NotUnlocked = "MailMan is not unlocked: no licence for the mail component is installed.";

		public string SmtpHost { get; set; }
		public string SmtpUsername { get; set; }
		public string SmtpPassword { get; set; }
		public int SmtpPort { get; set; }
		public bool SmtpSsl { get; set; }
		public bool StartTLS { get; set; }
		public string LastErrorText { get; private set; } = "";

		public bool UnlockComponent(string unlockCode) {
			return Fail();
		}
		public bool SendEmail(Email email) {
			return Fail();
		}
		public bool CloseSmtpConnection() {
			return Fail();
		}
		bool Fail() {
			LastErrorText = NotUnlocked;
			return false;
		}
	}
	public class Email {
		public string Subject { get; set; }
		public string Body { get; set; }
		public string From { get; set; }
		public bool LastMethodSuccess { get; private set; }
		public string LastErrorText { get; private set; } = "";

		public bool AddTo(string name, string address) {
			return Succeed(true, "");
		}
		// Answers the attachment's content type, as text; null when the file is missing.
		public string AddFileAttachment(string path) {
			return Succeed(File.Exists(path), "File not found: " + path) ? "application/octet-stream" : null;
		}
		bool Succeed(bool success, string error) {
			LastMethodSuccess = success;
			LastErrorText = success ? "" : error;
			return success;
		}
	}
	public class Ftp2 {
		const string NotUnlocked = "Ftp2 is not unlocked: no licence for the FTP component is installed.";

		public string Hostname { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public string LastErrorText { get; private set; } = "";

		public bool UnlockComponent(string unlockCode) {
			return Fail();
		}
		public bool Connect() {
			return Fail();
		}
		public bool ChangeRemoteDir(string remoteDir) {
			return Fail();
		}
		public bool PutFile(string localPath, string remotePath) {
			return Fail();
		}
		public bool Disconnect() {
			return Fail();
		}
		bool Fail() {
			LastErrorText = NotUnlocked;
			return false;
		}
	}
}
