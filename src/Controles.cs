using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Flat button of the installer window: the main one filled in blue, the secondary one outlined on
/// the dark background.
/// </summary>
internal class Botao : Button {
  public Botao(string texto, bool principal) {
    Text = texto;
    FlatStyle = FlatStyle.Flat;
    BackColor = principal ? Janela.Azul : Janela.Fundo;
    ForeColor = Janela.Texto;
    FlatAppearance.BorderColor = principal ? Janela.Azul : Janela.Apagado;
  }

  public string Texto {
    get { return Text; }
    set { Text = value; }
  }
}

/// <summary>
/// Progress bar whose Valor, from 0 to 1, is the filled share, drawn in blue on the card colour.
/// </summary>
internal class BarraProgresso : Control {
  double valor;

  public double Valor {
    get { return valor; }
    set { valor = value; Invalidate(); }
  }

  protected override void OnPaint(PaintEventArgs e) {
    using (SolidBrush fundo = new SolidBrush(Janela.Cartao)) e.Graphics.FillRectangle(fundo, ClientRectangle);
    using (SolidBrush cheio = new SolidBrush(Janela.Azul)) e.Graphics.FillRectangle(cheio, 0, 0, (int)(Width * valor), Height);
  }
}
