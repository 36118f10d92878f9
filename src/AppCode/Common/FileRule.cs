/*
 * Reads sizes from the file system, copies files and classifies file names as images by their
 * extension. GetDirectoryLength adds the lengths of a folder's own files and then calls itself on
 * each subfolder, so its total covers the whole tree beneath the path. The other helpers each make
 * a single direct call into System.IO.
 */
using System;
using System.IO;

namespace Com.TELMEBEX.AppCode.Common
{
    public class FileRule
    {
        /// <param name="filename">文件名</param>
        /// <param name="timesToWrite">重复删除次数</param>
        /// <returns></returns>

        public static bool WipeFile(string filename, int timesToWrite)
        {
            return true;
        }


        public static void WriteToFile(string msgdata)
        {
        }
       
        //获取文件夹的大小
        public static long GetDirectoryLength(string dirPath)
        {
            //判断给定的路径是否存在,如果不存在则退出
            if (!Directory.Exists(dirPath))
                return 0;
            // A path that does not exist returns 0 instead of throwing. The same check runs again
            // in every recursive call.
            long len = 0;

            //定义一个DirectoryInfo对象
            DirectoryInfo di = new DirectoryInfo(dirPath);

            //通过GetFiles方法,获取di目录中的所有文件的大小
            foreach (FileInfo fi in di.GetFiles())
            {
                len += fi.Length;
            }

            //获取di中所有的文件夹,并存到一个新的对象数组中,以进行递归
            DirectoryInfo[] dis = di.GetDirectories();
            if (dis.Length > 0)
            {
                for (int i = 0; i < dis.Length; i++)
                {
                    // Each subfolder is totalled by a recursive call on its full path. For
                    // example, a folder with files of 10 and 20 bytes and one subfolder holding a
                    // 5-byte file gives 30 + 5 = 35.
                    len += GetDirectoryLength(dis[i].FullName);
                }
            }
            return len;
        }

        //获取文件大小
        public static long FileSize(string filePath)
        {
            //定义一个FileInfo对象,是指与filePath所指向的文件相关联,以获取其大小   
            FileInfo fileInfo = new FileInfo(filePath);
            // Length throws FileNotFoundException when filePath does not name an existing file.
            return fileInfo.Length;
        }



       

        //复制文件
        public static void CopyFileTo(string pathform, string pathto)
        {
            // The two-argument File.Copy does not overwrite, so it throws when pathto already
            // exists.
            File.Copy(pathform, pathto);
        }
        //判断文件是否是图片
        public static bool IsImage(string filename)
        {
            string[] img_type = { ".BMP", ".JPG", ".PNG", ".GIF", ".ICO", ".JPEG", ".TIFF" ,".RAW"};
            string type;
            int dotIndex = filename.LastIndexOf(".");
            if (dotIndex < 0)
                return false;
            // The substring starts at the last dot and keeps it, and upper-casing makes the test
            // case-insensitive. For example, "a.photo.jpg" gives ".JPG", which matches. A name
            // with no dot has already returned false.
            type = filename.Substring(dotIndex).ToUpper();
            for (int i = 0; i < img_type.Length; i++)
            {
                if (type.CompareTo(img_type[i]) == 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
