/*
 * Stores each appointment as a text file under files/<login>/app<Id>, filling a placeholder
 * template in two stages. The constructor writes the file once, with only the ID and doctor filled
 * in. PrintFile later reads that file and fills in the date, time, patient name, phone and message
 * for display. PrintFile therefore returns null until the constructor has run for the same login
 * and Id. The root "files" is relative, so it resolves against the process working directory.
 */
using System;
using System.IO;
using hospital.Models;

namespace hospital.App_Code
{
    public class AppointmentFileStore
    {
        static private string _rootPath = "files";
        public bool IsValid {get;}
        public string FilePath {get;}
        static private string template = "Appointment #${{ID}}\n\nDate of appointment: ${{DATE}}\nTime of appointment: ${{TIME}}\nDoctor: ${{DOCTOR}}\nName of the patient: ${{NAME}}\nPhone of the patient: ${{PHONE}}\nMessage to the doctor about patient's complaints: ${{MESSAGE}}";
        public AppointmentFileStore(int Id, string DoctorName, string Login){
            string writeReady="";
            IsValid = false;
            // Path.GetFileName keeps only the last segment of the login, so the folder always sits
            // directly under the root; for login "ann" and Id 7 the file is files/ann/app7.
            string filePath = Path.Combine(_rootPath, Path.GetFileName(Login));
            if(!Directory.Exists(filePath)){
                Directory.CreateDirectory(filePath);
            }
            writeReady = template.Replace("${{ID}}", Id.ToString());
            writeReady = writeReady.Replace("${{DOCTOR}}", DoctorName);
            filePath = Path.Combine(filePath, Path.GetFileName("app"+Id.ToString()));
            // An existing file is never overwritten, so IsValid is true only when this call
            // actually wrote the file.
            if(!File.Exists(filePath)){ 
                File.WriteAllText(filePath, writeReady);
                IsValid = true;
            }    
        }
        public static string PrintFile(int Id, string Login, string UserName, Appointment AppInfo)
        {
            string templateInst = "";
            string filePath = Path.Combine(_rootPath, Path.GetFileName(Login), Path.GetFileName("app"+Id.ToString()));
            if(File.Exists(filePath))
            {
                templateInst = File.ReadAllText(filePath);
                // The remaining placeholders are filled only in the returned string; the stored
                // file keeps them, so every call starts again from the same partly filled text.
                templateInst = templateInst.Replace("${{DATE}}", AppInfo.DateTimeOfApp.ToShortDateString());
                templateInst = templateInst.Replace("${{TIME}}", AppInfo.DateTimeOfApp.ToShortTimeString());
                templateInst = templateInst.Replace("${{NAME}}", UserName);
                templateInst = templateInst.Replace("${{PHONE}}", AppInfo.Phone);
                templateInst = templateInst.Replace("${{MESSAGE}}", AppInfo.Message);
                return templateInst;
            }
            return null;
        }
    }
}
