/*
 * Defines a MongoDB document keyed by a BSON ObjectId. It holds a Key string with ConferenceGuid,
 * the participant's id and mail, and the IsletmeId, SubeId and FirmaId numbers.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

namespace GalbeLor.File.Model.NoSqlModels
{
    public class PublicFileAccessToken
    {
        [BsonId]
        public ObjectId Id { get; set; }

        /// <summary>
        /// Each BsonElement name repeats its property name, so the stored field names stay fixed
        /// even if a property is renamed.
        /// </summary>
        [DataMember][BsonElement("Key")] public string Key { get; set; }
        [DataMember][BsonElement("ConferenceGuid")] public string ConferenceGuid { get; set; }
        [DataMember][BsonElement("IsletmeId")] public long IsletmeId { get; set; }
        [DataMember][BsonElement("SubeId")] public long SubeId { get; set; }
        [DataMember][BsonElement("FirmaId")] public long FirmaId { get; set; }
        [DataMember][BsonElement("ParticipantId")] public long ParticipantId { get; set; }
        [DataMember][BsonElement("ParticipantMail")] public string ParticipantMail { get; set; }
    }
}
