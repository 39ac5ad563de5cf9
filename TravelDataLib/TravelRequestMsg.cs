/*
 * Carries one travel request as a data contract: each property is a DataMember, so
 * DataContractSerializer writes it under its property name. The fields are the ones
 * TravelRequestDataAccess writes as columns; IsComplete exists only in the table.
 */
using System;
using System.Runtime.Serialization;

namespace TravelDataLib
{
    [DataContract]
    public class TravelRequestMsg
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Justification { get; set; }

        [DataMember]
        public string RequesterId { get; set; }

        [DataMember]
        public double TravelEstimate { get; set; }

        [DataMember]
        public string VendorReservationId { get; set; }

        [DataMember]
        public string WorkflowInstanceId { get; set; }

        [DataMember]
        public DateTime CreationDate { get; set; }

        [DataMember]
        public string ApprovalManagerId { get; set; }

        [DataMember]
        public bool IsApproved { get; set; }
    }
}
