/*
 * Renames the images in each folder directly under the working directory after that folder's own
 * name. For a folder "hero", char.png becomes hero/hero.png, and _inc/system.png, system1.png and
 * system2.png move to _inc/folder1, folder2 and folder3, each named hero.png.
 */
using System.IO;

namespace RenameImagem {
    class Program
    {
        static void Main(string[] args) {
            string dir = Directory.GetCurrentDirectory();
            // Only direct subfolders are visited; deeper folders are not searched.
            string [] dirs = Directory.GetDirectories(dir);
            if(dirs.Length != 0) {
                foreach(string ndir in dirs) {
                    if(File.Exists(ndir.ToString() + "/char.png")) {
                        // The destination is relative, so it resolves against the working
                        // directory, which is the parent of ndir. File.Move throws if hero.png
                        // already exists, which ends the run.
                        File.Move(ndir.ToString() + "/char.png", Path.GetFileName(ndir.ToString()) + "/" + Path.GetFileName(ndir.ToString()) + ".png");
                    }
                    if(File.Exists(ndir.ToString() + "/_inc/system.png")) {
                        if(!Directory.Exists(ndir.ToString() + "/_inc/folder1/")) {
                            Directory.CreateDirectory(ndir.ToString() + "/_inc/folder1/");
                        }
                        // Each _inc image goes into its own folder, so all three can be named
                        // after the parent folder without clashing.
                        File.Move(ndir.ToString() + "/_inc/system.png", ndir.ToString() + "/_inc/folder1/" + Path.GetFileName(ndir.ToString()) + ".png");
                    }
                    if(File.Exists(ndir.ToString() + "/_inc/system1.png")) {
                        if(!Directory.Exists(ndir.ToString() + "/_inc/folder2/")) {
                            Directory.CreateDirectory(ndir.ToString() + "/_inc/folder2/");
                        }
                        File.Move(ndir.ToString() + "/_inc/system1.png", ndir.ToString() + "/_inc/folder2/" + Path.GetFileName(ndir.ToString()) + ".png");
                    }
                    if(File.Exists(ndir.ToString() + "/_inc/system2.png")) {
                        if(!Directory.Exists(ndir.ToString() + "/_inc/folder3/")) {
                            Directory.CreateDirectory(ndir.ToString() + "/_inc/folder3/");
                        }
                        File.Move(ndir.ToString() + "/_inc/system2.png", ndir.ToString() + "/_inc/folder3/" + Path.GetFileName(ndir.ToString()) + ".png");
                    }
                }
            }
        }
    }
}
