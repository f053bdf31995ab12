# Stand-in for the mail server (see README): an SMTP sink for the portal's QuararexMail.
# Listens on 127.0.0.1:<port> and writes each message it receives as a text file into the mail folder:
# the decoded To, From and Subject headers, a blank line, then the decoded text body.
# Usage: python3 smtp_sink.py <mail folder> [port]
import asyncore, email, email.policy, os, sys, time, warnings
warnings.simplefilter("ignore", DeprecationWarning)
import smtpd


class Sink(smtpd.SMTPServer):
    count = 0

    def process_message(self, peer, mailfrom, rcpttos, data, **kwargs):
        msg = email.message_from_bytes(data, policy=email.policy.default)
        part = msg.get_body(("plain", "html"))
        body = part.get_content() if part is not None else ""
        Sink.count += 1
        name = os.path.join(self.folder, "%d-%04d.eml" % (int(time.time() * 1000), Sink.count))
        with open(name + ".tmp", "w", encoding="utf-8") as f:
            f.write("To: %s\nFrom: %s\nSubject: %s\n\n%s" % (", ".join(rcpttos), mailfrom, msg.get("Subject", ""), body))
        os.replace(name + ".tmp", name)


if __name__ == "__main__":
    folder = sys.argv[1]
    os.makedirs(folder, exist_ok=True)
    Sink.folder = folder
    Sink(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 2525), None, decode_data=False)
    asyncore.loop()
