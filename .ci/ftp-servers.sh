#!/usr/bin/env bash
# The FTP tests' servers, on 127.0.0.1 only (needs root, python3-pyftpdlib and openssh-server):
#   FTP  127.0.0.1:2121   user ftptest / ftptest, folder /tmp/ftptest/ftp  (pyftpdlib)
#   SFTP 127.0.0.1:10422  system user ftptest / ftptest, home /tmp/ftptest/sftp  (sshd, own config)
# Starts only what is not already listening; called by .ci/run and by the tests' fixture.
set -eu
D=/tmp/ftptest
up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
mkdir -p $D/ftp
up 2121 || setsid /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -u ftptest -P ftptest -d $D/ftp -w \
  >$D/ftp.log 2>&1 </dev/null &
if ! up 10422; then
  id ftptest >/dev/null 2>&1 || useradd -d $D/sftp -s /bin/sh ftptest
  echo ftptest:ftptest | chpasswd
  mkdir -p $D/sftp /run/sshd && chown ftptest $D/sftp
  [ -f $D/hostkey ] || ssh-keygen -q -t ed25519 -N '' -f $D/hostkey
  printf '%s\n' 'ListenAddress 127.0.0.1' 'Port 10422' "HostKey $D/hostkey" 'PasswordAuthentication yes' \
    'KbdInteractiveAuthentication no' 'UsePAM no' 'AllowUsers ftptest' 'Subsystem sftp internal-sftp' \
    "PidFile $D/sshd.pid" >$D/sshd_config
  /usr/sbin/sshd -f $D/sshd_config -E $D/sshd.log
fi
for i in $(seq 50); do up 2121 && up 10422 && exit 0; sleep 0.2; done
echo "ftp-servers: not listening, see $D/*.log" >&2; exit 1
