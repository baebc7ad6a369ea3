# Mail stand-in (not a real mail server): Debian's aiosmtpd, with STARTTLS required before any mail and any
# login taken after it, writing every mail into a Maildir. Mono's SmtpClient offers only TLS 1.0, so the
# TLS context allows it.   usage: server.py HOST:PORT MAILDIR CERTFILE KEYFILE
import ssl
import sys
import threading

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult

host, port = sys.argv[1].rsplit(":", 1)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.set_ciphers("DEFAULT@SECLEVEL=0")
context.load_cert_chain(sys.argv[3], sys.argv[4])
Controller(Mailbox(sys.argv[2]), hostname=host, port=int(port), tls_context=context, require_starttls=True,
           authenticator=lambda server, session, envelope, mechanism, auth_data: AuthResult(success=True)).start()
threading.Event().wait()
