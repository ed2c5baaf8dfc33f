#!/bin/sh
# Stand-in for the Windows programs that AppNetwork starts: explorer.exe (export's last step,
# the backup folder), TextEditor.exe and GenNameCharactor.exe. start.sh copies it under those
# names; each call appends its name and the arguments it got to started.log.
echo "$(basename "$0") $*" >> started.log
