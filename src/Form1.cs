using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace Rejestrator
{
    #region Public Enumerations


    public enum DataMode { Text, Hex }
    public enum LogMsgType { Incoming, Outgoing, Normal, Warning, Error };

    #endregion

    public partial class Form1 : Form
    {
        #region Local Variables
        /// <summary>
        /// Indexed by (int)LogMsgType, so the colours must stay in the enum's order, from Incoming
        /// (blue) to Error (red).
        /// </summary>
        Color[] LogMsgTypeColor = { Color.Blue, Color.Green, Color.Black, Color.Orange, Color.Red };

        SerialPort comport = new SerialPort();

        /// <summary>
        /// Time counts timer ticks since the last 8-byte read and stops at 10000.
        /// </summary>
        decimal Time = 0, TimeToWrite;
     
        /// <summary>
        /// Probki counts reads of 8 or more bytes. TimeDemo counts ticks since the last such read
        /// and drives the "-" display.
        /// </summary>
        uint Probki = 0, TimeDemo = 0;

        Boolean log_on = false;

        /// <summary>
        /// These per-channel scale factors stand until miernik.ini is read in Form1_Shown.
        /// </summary>
        float T1mnoznik = 0.1f;
        float T2mnoznik = 0.1f;
        float T3mnoznik = 0.1f;
        DateTime StartTime = DateTime.Now;

        #endregion




        #region Constructor
        public Form1()
        {
            InitializeComponent();
            InitializeControlValues();//ustawienie COMa

        
            // DataReceived runs on a worker thread, so the handler reaches controls only through
            // BeginInvoke, which doesn't wait for the UI thread: Stop closes the port there and
            // waits for the handler, so a waiting Invoke would hang both.
            comport.DataReceived += port_DataReceived;

        }
        #endregion



        #region Local Methods

        void InitializeControlValues()
        {
            //pobranie portow com
            cmbPortName.Items.Clear();
            foreach (string s in SerialPort.GetPortNames())
                cmbPortName.Items.Add(s);

            if (cmbPortName.Items.Count > 0)
                cmbPortName.SelectedIndex = 0;      //po starcie ustawiamy na pierwsze COM
        }

        //dodanie tekstu do okna tekstowego
        public void Log(LogMsgType msgtype, string msg)
        {
            // BeginInvoke moves the update onto the UI thread, because Log is called from the serial
            // DataReceived handler.
            debbug.BeginInvoke(new EventHandler(delegate
            {
                debbug.SelectedText = string.Empty;
                debbug.SelectionFont = new Font(debbug.SelectionFont, FontStyle.Regular);
                debbug.SelectionColor = LogMsgTypeColor[(int)msgtype];
                debbug.AppendText(msg);
                debbug.ScrollToCaret();
            }));
        }

        // Otwieranie portu COM 
        private void btnOpenPort_Click(object sender, EventArgs e)
        {
           
            try
            {
                if (comport.IsOpen)// jezeli zamykamy port
                {
                    // Drains unread bytes before the port closes.
                    comport.DiscardInBuffer();               
                    comport.Close();
                    btnOpenPort.Text = "Start";
                    cmbPortName.Enabled = true;
                    log_on = false;
                }
                else// jezeli otwieramy
                {
                    btnOpenPort.Text = "Stop";
                    comport.PortName = cmbPortName.Text;
                    // The baud rate is fixed at 9600, with no control to change it.
                    comport.BaudRate = 9600;
                    comport.ReadTimeout = 500;
                
                    cmbPortName.Enabled = false;

                    
                    comport.RtsEnable = true;
                    comport.DtrEnable = true;
                    
                    comport.Open();  
                    // Drops bytes buffered at open so parsing starts on fresh data.
                    comport.DiscardInBuffer();
                    
                }
            }
            catch
            {
                // Any failure while opening puts the button and port list back into the closed
                // state.
                MessageBox.Show("Błąd otwarcia portu", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btnOpenPort.Text = "Start";
                cmbPortName.Enabled = true;
            }
           


        }



        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
           
                // Writes six lines in a fixed order, label then factor for T1, T2 and T3.
                // Form1_Shown reads them back in that order. Factors are written in the current
                // culture's number format.
                TextWriter tw = new StreamWriter(Application.StartupPath.ToString() + '\\' + "miernik.ini");

                tw.WriteLine(textT1.Text);
                tw.WriteLine(T1mnoznik.ToString());
                tw.WriteLine(textT2.Text);
                tw.WriteLine(T2mnoznik.ToString());
                tw.WriteLine(textT3.Text);
                tw.WriteLine(T3mnoznik.ToString());
 
                tw.Close();
            }
            catch
            {
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            try
            {

                // A missing or short file, or a factor that won't parse, throws and is ignored,
                // and the file is closed all the same. Fields read before the failure keep their
                // new values and the rest keep their defaults.
                using (StreamReader sr = new StreamReader(Application.StartupPath.ToString() + '\\' + "miernik.ini"))
                {
                    textT1.Text = sr.ReadLine();
                    T1mnoznik = float.Parse(sr.ReadLine());
                    textT2.Text = sr.ReadLine();
                    T2mnoznik = float.Parse(sr.ReadLine());
                    textT3.Text = sr.ReadLine();
                    T3mnoznik = float.Parse(sr.ReadLine());
                }
                
            }
            catch
            {
            }


        }

        #endregion
        

        //odebranie danych z ADC
        
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
           
            

            string temp_string = "";
            short raw1, raw2, raw3;
            raw1 = 0;
            raw2 = 0;
            raw3 = 0;
           
            try
            {

                int n = comport.BytesToRead;// sprawdzamy liczbe odebranych bajtow

                // Waits until a whole 8-byte packet is buffered.
                if (n < 8)
                {
                    return;
                }


                byte[] buf = new byte[n];//tablica na odebrane bajty
                comport.Read(buf, 0, 8);// czytamy z portu 8 bajtow
                // Out of step with the 0xFF 0xFF header (port opened mid-packet, a byte lost), the
                // 8 bytes slide on by one buffered byte at a time until the header leads them.
                while ((buf[0] != 0xFF || buf[1] != 0xFF) && comport.BytesToRead > 0)
                {
                    Array.Copy(buf, 1, buf, 0, 7);
                    buf[7] = (byte)comport.ReadByte();
                }

                if (n >= 8)
                {
                    // These resets run on every 8 bytes read, before the header is checked, under
                    // the lock that timer1_Tick counts under, so that neither loses the other's write.
                    lock (comport)
                    {
                        TimeDemo = 0;
                        Time = 0;
                        Probki++;
                    }

                    // Packet layout is a 0xFF 0xFF header, then three 16-bit little-endian signed
                    // values for channels 1 to 3.
                    if ((buf[0] == 0xFF) && (buf[1] == 0xFF))
                    {

                       

                        raw1 = buf[2];
                        raw1 |= (short)(buf[3] << 8);

                       

                        raw2 = buf[4];
                        raw2 |= (short)(buf[5] << 8);

                        

                        raw3 = buf[6];
                        raw3 |= (short)(buf[7] << 8);

                        // raw1 * 250 / 1024 is integer math, so it truncates before the float
                        // factor applies. Raw 1000 gives 250000 / 1024 = 244, and 244 × 0.1 =
                        // 24.4. A short times 250 fits in an int.
                        float temp1f = raw1 * 250 / 1024*T1mnoznik;
                        float temp2f = raw2 * 250 / 1024*T2mnoznik;
                        float temp3f = raw3 * 250 / 1024 * T3mnoznik;

                        // A disabled box is held by its hold button and keeps its last value.
                        if (textBoxT1val.Enabled == true)
                            textBoxT1val.BeginInvoke(new EventHandler(delegate { textBoxT1val.Text = temp1f.ToString(); }));
                        if (textBoxT2val.Enabled == true)
                            textBoxT2val.BeginInvoke(new EventHandler(delegate { textBoxT2val.Text = temp2f.ToString(); }));
                        if (textBoxT3val.Enabled == true)
                            textBoxT3val.BeginInvoke(new EventHandler(delegate { textBoxT3val.Text = temp3f.ToString(); }));

                        // logowanie zdarzenia
                        Log(LogMsgType.Normal, temp_string);
                    }
                }

                // Whole packets buffered behind this one are handled too, so the display keeps up.
                if (comport.BytesToRead >= 8)
                    port_DataReceived(sender, e);


            }
            catch
            {
            }


        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Mono never raises comport.DataReceived, so there each tick hands the buffered bytes
            // on to port_DataReceived.
            if (comport.IsOpen && Type.GetType("Mono.Runtime") != null)
                port_DataReceived(comport, null);

            // With the 1000 ms timer, more than 2 ticks without data (about 3 s) shows "-". Boxes
            // open for factor editing (not ReadOnly) are skipped.
            lock (comport)
                TimeDemo++;
            if (TimeDemo > 2)
            {
                if (textBoxT1val.ReadOnly == true) textBoxT1val.Invoke(new EventHandler(delegate { textBoxT1val.Text = "-"; }));
                if (textBoxT2val.ReadOnly == true) textBoxT2val.Invoke(new EventHandler(delegate { textBoxT2val.Text = "-"; }));
                if (textBoxT3val.ReadOnly == true) textBoxT3val.Invoke(new EventHandler(delegate { textBoxT3val.Text = "-"; }));
            }


            textBoxTime.Text = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();


            
            // Capped so the counter stays bounded while no data arrives.
            lock (comport)
                if (Time < 10000)
                    Time++;


            

            TimeSpan Response = DateTime.Now - StartTime;
            string responseTime = Response.ToString();
            responseTime = responseTime.Remove(responseTime.Length - 8, 8);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.ShowDialog(this);
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("IExplore", "http://www.meter-maker.example");
 
        }

        private void holdT1_Click(object sender, EventArgs e)
        {
            // Toggling Enabled is the hold. A red button means the value is frozen.
            textBoxT1val.Enabled = textBoxT1val.Enabled == true ? false : true;
            holdT1.BackColor = textBoxT1val.Enabled == true ? Color.Transparent : Color.Red;

        }

        private void holdT2_Click(object sender, EventArgs e)
        {
            textBoxT2val.Enabled = textBoxT2val.Enabled == true ? false : true;
            holdT2.BackColor = textBoxT2val.Enabled == true ? Color.Transparent : Color.Red;
        }

        private void holdT3_Click(object sender, EventArgs e)
        {
            textBoxT3val.Enabled = textBoxT3val.Enabled == true ? false : true;
            holdT3.BackColor = textBoxT3val.Enabled == true ? Color.Transparent : Color.Red;
        }

        private void labelT1_DoubleClick(object sender, EventArgs e)
        {

        }

        private void textT1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Labels can be edited only while the port is closed.
            if (comport.IsOpen) return;

            textT1.ReadOnly = textT1.ReadOnly == true ? false : true;
            
            
        }

        private void textT2_DoubleClick(object sender, EventArgs e)
        {
            if (comport.IsOpen) return;
            textT2.ReadOnly = textT2.ReadOnly == true ? false : true;
        }

        private void textT3_DoubleClick(object sender, EventArgs e)
        {
            if (comport.IsOpen) return;
            textT3.ReadOnly = textT3.ReadOnly == true ? false : true;

        }

        private void textBoxT1val_DoubleClick(object sender, EventArgs e)
        {
            // Double click toggles factor editing, only while the port is closed. The editable box
            // shows the factor, and locking it again parses the text as the new factor.
            if (comport.IsOpen) return;

            try
            { 
                textBoxT1val.ReadOnly = textBoxT1val.ReadOnly == true ? false : true;
                textBoxT1val.BackColor = textBoxT1val.ReadOnly == true ? Color.Moccasin : Color.Orange;
                // Commas become dots and parse in the invariant culture, so a dot or a comma is the
                // decimal point whatever the current culture.
                if (textBoxT1val.ReadOnly == true)
                    T1mnoznik = float.Parse(textBoxT1val.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                else
                    textBoxT1val.Text = T1mnoznik.ToString();
            }
            catch
            {
                // Any parse failure sets the factor to 1 rather than restoring the previous value.
                T1mnoznik = 1.0f;
            }

        }

        private void textBoxT2val_DoubleClick(object sender, EventArgs e)
        {
            if (comport.IsOpen) return;

            try
            {    
                textBoxT2val.ReadOnly = textBoxT2val.ReadOnly == true ? false : true;
                textBoxT2val.BackColor = textBoxT2val.ReadOnly == true ? Color.Moccasin : Color.Orange;
                if (textBoxT2val.ReadOnly == true)
                    T2mnoznik = float.Parse(textBoxT2val.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                else
                    textBoxT2val.Text = T2mnoznik.ToString();
            }
            catch
            {
                T2mnoznik = 1.0f;
            }

           
        }

        private void textBoxT3val_DoubleClick(object sender, EventArgs e)
        {
            if (comport.IsOpen) return;

            try
            {   
                textBoxT3val.ReadOnly = textBoxT3val.ReadOnly == true ? false : true;
                textBoxT3val.BackColor = textBoxT3val.ReadOnly == true ? Color.Moccasin : Color.Orange;
                if (textBoxT3val.ReadOnly == true)
                    T3mnoznik = float.Parse(textBoxT3val.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                else
                    textBoxT3val.Text = T3mnoznik.ToString();
            }
            catch
            {
                T3mnoznik = 1.0f;
            }

          
        }
    }
}
