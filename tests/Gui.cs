using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Bid.Tests
{
    /// <summary>
    /// 窗体测试：读写私有字段、调用事件处理，模态窗口出现时模拟用户操作
    /// </summary>
    internal static class Gui
    {
        internal static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        internal static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        //模态窗口出现时由 handler 操作它(模拟用户)，消息框记下文字后关闭
        internal static List<string> WhileModal(Action run, Func<Form, bool> handler)
        {
            List<string> messages = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(EnumerateForms()))
                {
                    if (!f.Visible || done.Contains(f))
                        continue;
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        done.Add(f);
                        //Mono 的消息框把文字存在 msgbox_text 中
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        messages.Add(text != null ? (string)text.GetValue(f) : AllText(f));
                        f.Close();
                    }
                    else if (handler(f))
                        done.Add(f);
                }
            };
            timer.Start();
            try
            {
                run();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        internal static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        internal static string AllText(Control c)
        {
            string s = c.Text;
            foreach (Control child in c.Controls)
                s += " " + AllText(child);
            return s;
        }

    }
}
