@echo off
rem Closes what the last user left open before the next one signs in.
taskkill /F /T /IM iexplore.exe
taskkill /F /T /IM chrome.exe
taskkill /F /T /IM firefox.exe
taskkill /F /T /IM msedge.exe
taskkill /F /T /IM vlc.exe
