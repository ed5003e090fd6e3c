/// <summary>
/// The designer half of MainForm4 that its InitializeComponent (MainForm4.cs) builds on: the
/// control fields and the editor's state, and the disposal of its components.
/// </summary>
public sealed partial class MainForm4 : System.Windows.Forms.Form {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.GroupBox detailsGroup;
    private System.Windows.Forms.Button button42;
    private System.Windows.Forms.Button button43;
    private System.Windows.Forms.Button button44;
    private System.Windows.Forms.Button button29;
    private System.Windows.Forms.Button button30;
    private System.Windows.Forms.Button button31;
    private System.Windows.Forms.Button button32;
    private System.Windows.Forms.Button button33;
    private System.Windows.Forms.Button button34;
    private System.Windows.Forms.Button button35;
    private System.Windows.Forms.Button button36;
    private System.Windows.Forms.Button button37;
    private System.Windows.Forms.Button button38;
    private System.Windows.Forms.Button button39;
    private System.Windows.Forms.Button button40;
    private System.Windows.Forms.Button button41;
    private System.Windows.Forms.Button button21;
    private System.Windows.Forms.Button button22;
    private System.Windows.Forms.Button button23;
    private System.Windows.Forms.Button button24;
    private System.Windows.Forms.Button button25;
    private System.Windows.Forms.Button button26;
    private System.Windows.Forms.Button button27;
    private System.Windows.Forms.Button button28;
    private System.Windows.Forms.Button button13;
    private System.Windows.Forms.Button button14;
    private System.Windows.Forms.Button button15;
    private System.Windows.Forms.Button button16;
    private System.Windows.Forms.Button button17;
    private System.Windows.Forms.Button button18;
    private System.Windows.Forms.Button button19;
    private System.Windows.Forms.Button button20;
    private System.Windows.Forms.Button button9;
    private System.Windows.Forms.Button button10;
    private System.Windows.Forms.Button button11;
    private System.Windows.Forms.Button button12;
    private System.Windows.Forms.Button button6;
    private System.Windows.Forms.Button button7;
    private System.Windows.Forms.Button button8;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.TextBox holiday3Time3Box;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.TextBox holiday3Time2Value;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.TextBox holiday2Time1Box;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.TextBox holiday2Time2Box;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.TextBox holiday2Time3Box;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.TextBox holiday2Time2Row;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.TextBox holiday2Time1Row;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.TextBox mondayTime3Box;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.TextBox holiday1Time3Box;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.TextBox holiday1Time2Box;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.TextBox holiday1Time1Box;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.TextBox sundayTime1Box;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.TextBox sundayTime2Box;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.TextBox sundayTime2Box2;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.TextBox sundayTime1Box2;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.TextBox sundayTimeEnabledBox;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.TextBox saturdayTime3Box;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.TextBox saturdayTime2Box;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.TextBox saturdayTime1Box;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.TextBox fridayTime3Box;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.TextBox fridayTime2Box;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.TextBox fridayTime1Box;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.TextBox holiday3Time1Box;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.TextBox holiday3Time2Box;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.TextBox textBox5;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox textBox6;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox textBox7;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox sundayTime3Box;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox textBox9;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox textBox10;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.TextBox textBox11;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TextBox fifthValueBox;
    private System.Windows.Forms.Label fifthValueLabel;
    private System.Windows.Forms.TextBox endDateTimeBox;
    private System.Windows.Forms.Label endTimeLabel;
    private System.Windows.Forms.TextBox startDateTimeBox;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.TextBox priorityBox;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.TextBox groupBox;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.TextBox cardNoBox;
    private System.Windows.Forms.Label fourthValueLabel;
    private System.Windows.Forms.TextBox passwordBox;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox nameBox;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox firstValueBox;
    private System.Windows.Forms.Label firstValueLabel;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.Label hintLabel;

    /// <summary>
    /// The record built from the boxes ("Key=value" entries split by tabs), or null after Clear.
    /// </summary>
    public System.Text.StringBuilder LogBuilder;

    /// <summary>
    /// Set when the editor closed with OK, its input valid.
    /// </summary>
    public bool IsActive;

    // The table edited, trimmed and lower-cased.
    private string commandMode;

    // The device type and the layout (Aux) the editor was opened with.
    private int counter1;
    private int counter2;

    // The height taken off the form for the rows it hides.
    private int counter3;

    // Runs of the same key in a date-time box: 'T', '-' and ':'.
    private int counter4;
    private int counter5;
    private int colonCount;

    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
