@echo off
copy %\KUSURI.DBF %\KUSURI?.DBF
exit
