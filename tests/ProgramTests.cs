/*
 * These tests run the built program as its own process in a fresh temporary folder, then check the
 * files it leaves behind. Each file that Folder writes holds its own relative path as text.
 * Reading a file after Run therefore shows which original it came from. Run fails the test unless
 * the process exits with 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace RenameImagem {
    public class ProgramTests
    {
        // Makes a fresh folder holding the named files, each with its own name as its bytes.
        static string Folder(params string[] files) {
            string dir = Directory.CreateTempSubdirectory("RenameImagem").FullName;
            foreach(string file in files) {
                // Names like "a/char.png" need their subfolder to exist before the write.
                Directory.CreateDirectory(Path.GetDirectoryName(dir + "/" + file)!);
                File.WriteAllText(dir + "/" + file, file);
            }
            return dir;
        }

        // Starts the built program in dir, as a user does.
        static void Run(string dir) {
            // The dll is started from the test output folder, so the working directory is the only
            // input the program gets.
            var start = new ProcessStartInfo("dotnet", AppContext.BaseDirectory + "RenameImagem.dll") { WorkingDirectory = dir };
            using var process = Process.Start(start)!;
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }

        [Fact]
        public void CharImageIsRenamedAfterItsSubfolder() {
            string dir = Folder("a/char.png", "b/char.png");
            Run(dir);
            // The text "a/char.png" proves a/a.png is the moved original and not a new file.
            Assert.Equal("a/char.png", File.ReadAllText(dir + "/a/a.png"));
            Assert.Equal("b/char.png", File.ReadAllText(dir + "/b/b.png"));
            Assert.False(File.Exists(dir + "/a/char.png"));
        }

        [Fact]
        public void SystemImagesMoveToTheirFolders() {
            // system.png should end in folder1, system1.png in folder2 and system2.png in folder3;
            // kept.png already in folder1 must survive.
            string dir = Folder("x/_inc/system.png", "x/_inc/system1.png", "x/_inc/system2.png", "x/_inc/folder1/kept.png");
            Run(dir);
            Assert.Equal("x/_inc/system.png", File.ReadAllText(dir + "/x/_inc/folder1/x.png"));
            Assert.Equal("x/_inc/system1.png", File.ReadAllText(dir + "/x/_inc/folder2/x.png"));
            Assert.Equal("x/_inc/system2.png", File.ReadAllText(dir + "/x/_inc/folder3/x.png"));
            Assert.True(File.Exists(dir + "/x/_inc/folder1/kept.png"));
            Assert.Empty(Directory.GetFiles(dir + "/x/_inc"));
        }

        [Fact]
        public void FoldersWithoutTheImagesStayAsTheyWere() {
            string empty = Folder();
            Run(empty);
            Assert.Empty(Directory.GetFileSystemEntries(empty));
            // A png with another name must be left untouched.
            string dir = Folder("y/other.png");
            Run(dir);
            Assert.Equal(new[] { dir + "/y/other.png" }, Directory.GetFileSystemEntries(dir + "/y"));
        }
    }
}
