-- beldanex_db: the tables that MainForm reads and writes.
create table url (post_url nvarchar(50), meta_data nvarchar(10));
create table rate (country_code nvarchar(10), fee0 float);
create table topic (topic_id int, topic nvarchar(255), post int, url nvarchar(255));
create table log (date datetime, software_id nvarchar(50), computer_id nvarchar(50), local nvarchar(10));
