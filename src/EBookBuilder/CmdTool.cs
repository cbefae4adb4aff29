using System.Diagnostics;
using System.Text;

namespace EBookBuilder
{
    /// <summary>
    /// 命令行工具
    /// </summary>
    public static class CmdTool
    {
        /// <summary>
        /// 在cmd.exe中依次执行命令，最后退出，返回全部输出
        /// </summary>
        /// <param name="commandLines">命令行</param>
        public static string RunCommand(params string[] commandLines)
        {
            ProcessStartInfo info = new ProcessStartInfo("cmd.exe")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            StringBuilder error = new StringBuilder();
            using (Process p = Process.Start(info))
            {
                p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (error) error.AppendLine(e.Data); };
                p.BeginErrorReadLine();
                foreach (string line in commandLines)
                    p.StandardInput.WriteLine(line);
                p.StandardInput.WriteLine("exit");
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                lock (error) return output + error.ToString();
            }
        }
    }
}
