/*
 * Shows the sensor page in one of two layouts, chosen by the HALL variable on the
 * ControlAlgoZENNEDEX page. Sensor_GUI does all the work and runs on every control event and on
 * every PutVar call, so the page is rebuilt from stored variables whatever triggers it. It writes
 * no variables back. With HALL set, it shows the inverter and output-pattern pictures and fills
 * the text boxes with COUT, CC and Hall pattern values. Otherwise it switches to the back-EMF
 * picture, moves it lower and hides the pattern picture.
 */
using System;
using System.Windows.Forms;
using Common;
//Class name has to be same as ModuleName in order to get GUI
namespace FendeBex
{
    public class SensorZENNEDEX : CfgWindow
    {
        Common common;
        public SensorZENNEDEX()
        {
            ModuleName = "SensorZENNEDEX";
            common = new Common(this);
        }
        /// <summary>
        /// Ignores which control fired and what data it carries, because every event just redraws
        /// the page. Any exception is shown as a warning, and an empty string is returned.
        /// </summary>
        public override String OnControlEvent(String ctrlName,
                                              String pageName,
                                              String eventType,
                                              Object data)
        {
            try
            {
                Sensor_GUI();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message,ModuleName,
                                MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
            return "";
        }
        /// <summary>
        /// Redraws for every varName, whatever variable was updated.
        /// </summary>
        public override void PutVar(String varName)
        {
            Sensor_GUI();
        }     
        private void Sensor_GUI()
        {
            // Only a value of exactly 1 picks the Hall layout; 0 or any other value gives the
            // back-EMF layout.
            if(GetInt("ControlAlgoZENNEDEX", "HALL") == 1)
            {
                            Picture("PicInvBridgePicture").Image = "8BitInverter";
                            Picture("PicInvBridgePicture").Top = 10;
                            Picture("PicMCMOUT").Image = "8BitMCMOUTPatt";
                            Picture("PicMCMOUT").Visible = true;
                            // Each text box shows the integer held by its matching variable. There
                            // are six steps for each of the COUT60 to COUT62 and CC60 to CC62
                            // groups, 36 boxes in all, and they are only written here, never read
                            // back.
                            TextBox("txtCOUT60_1").Text = GetInt("COUT60_1").ToString();
                            TextBox("txtCOUT60_2").Text = GetInt("COUT60_2").ToString();
                            TextBox("txtCOUT60_3").Text = GetInt("COUT60_3").ToString();
                            TextBox("txtCOUT60_4").Text = GetInt("COUT60_4").ToString();
                            TextBox("txtCOUT60_5").Text = GetInt("COUT60_5").ToString();
                            TextBox("txtCOUT60_6").Text = GetInt("COUT60_6").ToString();
                            TextBox("txtCOUT61_1").Text = GetInt("COUT61_1").ToString();
                            TextBox("txtCOUT61_2").Text = GetInt("COUT61_2").ToString();
                            TextBox("txtCOUT61_3").Text = GetInt("COUT61_3").ToString();
                            TextBox("txtCOUT61_4").Text = GetInt("COUT61_4").ToString();
                            TextBox("txtCOUT61_5").Text = GetInt("COUT61_5").ToString();
                            TextBox("txtCOUT61_6").Text = GetInt("COUT61_6").ToString();
                            TextBox("txtCOUT62_1").Text = GetInt("COUT62_1").ToString();
                            TextBox("txtCOUT62_2").Text = GetInt("COUT62_2").ToString();
                            TextBox("txtCOUT62_3").Text = GetInt("COUT62_3").ToString();
                            TextBox("txtCOUT62_4").Text = GetInt("COUT62_4").ToString();
                            TextBox("txtCOUT62_5").Text = GetInt("COUT62_5").ToString();
                            TextBox("txtCOUT62_6").Text = GetInt("COUT62_6").ToString();
                            TextBox("txtCC60_1").Text = GetInt("CC60_1").ToString();
                            TextBox("txtCC60_2").Text = GetInt("CC60_2").ToString();
                            TextBox("txtCC60_3").Text = GetInt("CC60_3").ToString();
                            TextBox("txtCC60_4").Text = GetInt("CC60_4").ToString();
                            TextBox("txtCC60_5").Text = GetInt("CC60_5").ToString();
                            TextBox("txtCC60_6").Text = GetInt("CC60_6").ToString();
                            TextBox("txtCC61_1").Text = GetInt("CC61_1").ToString();
                            TextBox("txtCC61_2").Text = GetInt("CC61_2").ToString();
                            TextBox("txtCC61_3").Text = GetInt("CC61_3").ToString();
                            TextBox("txtCC61_4").Text = GetInt("CC61_4").ToString();
                            TextBox("txtCC61_5").Text = GetInt("CC61_5").ToString();
                            TextBox("txtCC61_6").Text = GetInt("CC61_6").ToString();
                            TextBox("txtCC62_1").Text = GetInt("CC62_1").ToString();
                            TextBox("txtCC62_2").Text = GetInt("CC62_2").ToString();
                            TextBox("txtCC62_3").Text = GetInt("CC62_3").ToString();
                            TextBox("txtCC62_4").Text = GetInt("CC62_4").ToString();
                            TextBox("txtCC62_5").Text = GetInt("CC62_5").ToString();
                            TextBox("txtCC62_6").Text = GetInt("CC62_6").ToString();
                            // Hall patterns are shown as stored strings rather than integers, so
                            // each box shows exactly the text its variable holds.
                            TextBox("txtHall1").Text = GetString("HallPattern1");    
                            TextBox("txtHall2").Text = GetString("HallPattern2");
                            TextBox("txtHall3").Text = GetString("HallPattern3");
                            TextBox("txtHall4").Text = GetString("HallPattern4");
                            TextBox("txtHall5").Text = GetString("HallPattern5");
                            TextBox("txtHall6").Text = GetString("HallPattern6");
             }else{
                            // In the back-EMF layout the bridge picture moves from top 10 to top
                            // 60 and the pattern picture is hidden. The text boxes are not written
                            // here, so they keep their last values.
                            Picture("PicInvBridgePicture").Image = "8BitBEMFSense";
                            Picture("PicInvBridgePicture").Top = 60;
                            Picture("PicMCMOUT").Visible = false;
             }
        }                
    }
}		
