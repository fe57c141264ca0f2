# Sustituto del servidor de correo (SMTP) de Correo (src/Clases/Sender.cs): guarda cada mensaje y sus adjuntos en una carpeta.
# Uso: /usr/bin/python3 (el de Debian, con python3-aiosmtpd) buzon.py HOST PUERTO CARPETA  ->  CARPETA/<n>/mensaje.eml y CARPETA/<n>/<adjunto>
import os, sys, time, email, email.policy
from aiosmtpd.controller import Controller

class Buzon:
    def __init__(self, carpeta):
        self.carpeta = carpeta

    async def handle_DATA(self, server, session, envelope):
        destino = os.path.join(self.carpeta, "%d-%d" % (time.time() * 1000, os.getpid()))
        os.makedirs(destino, exist_ok=True)
        with open(os.path.join(destino, "mensaje.eml"), "wb") as f:
            f.write(envelope.original_content or envelope.content)
        mensaje = email.message_from_bytes(envelope.original_content or envelope.content, policy=email.policy.default)
        for adjunto in mensaje.iter_attachments():
            with open(os.path.join(destino, os.path.basename(adjunto.get_filename() or "adjunto")), "wb") as f:
                f.write(adjunto.get_payload(decode=True) or b"")
        return "250 OK"

if __name__ == "__main__":
    host, puerto, carpeta = sys.argv[1], int(sys.argv[2]), sys.argv[3]
    os.makedirs(carpeta, exist_ok=True)
    Controller(Buzon(carpeta), hostname=host, port=puerto, decode_data=False).start()
    while True:
        time.sleep(3600)
