/*
 * Looks up a TextBox among the form's direct child controls by name and parses its text as a
 * double; also exposes the window handle as an int.
 */
using System;
using System.Windows.Forms;

namespace FenteRa {
  public class FormBase : Form {
    public int getHandle() {
      return (int) Handle;
    }

    public bool GetControlTextToDouble(string s, ref double dOut) {
      Console.WriteLine(s);
      dOut = 0.0;
      foreach(object obj in Controls) {
        if(obj is TextBox) {
          var textBox = (TextBox) obj;
          if(textBox.Name != s)
            continue;

          // double.Parse throws on non-numeric text, while no matching name leaves dOut at 0.0 and
          // returns false.
          dOut = double.Parse(textBox.Text);
          return true;
        }
      }

      return false;
    }
  }
}
