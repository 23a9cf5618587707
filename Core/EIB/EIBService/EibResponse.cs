/*
 * Wraps the outcome of one invoice delivery: the constructors map a service error, a service
 * success, an exception or a plain message onto a success flag, an optional document id and an
 * error text, and only ErrorMessage takes part in XML serialization.
 */
using System;
using System.Xml.Serialization;
using BraneRa;
using EIB.EIBService.EibServiceReference;

namespace EIB.EIBService
{

    public class EibResponse
    {
        public EibResponse()
        { 
            Sucess = false;
            DocumentId = null;
        }
        public EibResponse(DeliveryErrorType error)
        {
            Sucess = false;
            DocumentId = null;
            WriteErrorMessage(error.ErrorDetail);
        }
        public EibResponse(DeliverySuccessType responseItem)
        {
            Sucess = true;
            DocumentId = responseItem.DocumentID;
        }
        public EibResponse(Exception exception)
        {
            Sucess = false;
            ErrorMessage = exception.Message;
        }
        public EibResponse(string message)
        {
            Sucess = false;
            ErrorMessage = message;
        }

        /// <summary>
        /// Appends each detail message plus a newline, so details A and B give "A\nB\n"; starting
        /// from null works because string concatenation treats null as empty.
        /// </summary>
        private void WriteErrorMessage(DeliveryErrorDetailType[] errorErrorDetail)
        {
            foreach (DeliveryErrorDetailType item in errorErrorDetail)
            {
                 ErrorMessage += item.Message + "\n";
            }
        }

        [XmlIgnore]
        public bool Sucess { get; }
        [XmlIgnore]
        public string DocumentId { get; }
        public string ErrorMessage { get; set; }
    }
}
