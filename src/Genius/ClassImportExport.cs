/*
 * Imports a project by extracting the zip at importPath into exportPath.
 */
namespace Genius
{
    class ClassImportExport
    {
        public static void importProject(string importPath, string exportPath)
        {
            ClassZIP zip = new ClassZIP();
            zip.ExtractTo(importPath, exportPath);
        }
    }
}
