@echo off
echo yndxmak %\kusuri.dbf
exit
